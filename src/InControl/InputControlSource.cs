using InControl.NativeProfile;


namespace InControl
{
	/// <summary>
	/// A state or value provider, which can be used to create bindings to a custom device abstraction layer.
	/// </summary>
	public interface InputControlSource
	{
        /// <summary>
        /// Both members take the device as an argument rather than holding one.
        /// </summary>
        float GetValue( InputDevice inputDevice );
        bool GetState( InputDevice inputDevice );
    }
}
