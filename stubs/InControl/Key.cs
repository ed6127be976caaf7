// Stand-in for InControl's Key: the keyboard keys src binds (KeyBindingSource maps each to a UnityEngine.KeyCode).
namespace InControl
{
	public enum Key
	{
		None,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Key0, Key1, Key2, Key3, Key4, Key5, Key6, Key7, Key8, Key9,
		Pad0, Pad1, Pad2, Pad3, Pad4, Pad5, Pad6, Pad7, Pad8, Pad9,
		PadDivide,
		PadMultiply,
		PadPlus,
		Escape,
		Return,
		Space,
		Tab,
		Backspace,
		Backquote,
		Minus,
		Equals,
		LeftBracket,
		RightBracket,
		Backslash,
		Semicolon,
		Quote,
		Comma,
		Period,
		Slash,
		Insert,
		Delete,
		Home,
		End,
		PageUp,
		PageDown,
		LeftArrow,
		RightArrow,
		UpArrow,
		DownArrow
	}
}
