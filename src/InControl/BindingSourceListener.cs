using InControl.NativeProfile;


namespace InControl
{
	/// <summary>
	/// A binding source listener listens for user input from a given input
	/// device and returns a <see cref="BindingSource"/> that can be used to
	/// encapsulate that control.
	/// </summary>
	public interface BindingSourceListener
	{
		void Reset();
		BindingSource Listen( BindingListenOptions listenOptions, InputDevice device );
	}
}
