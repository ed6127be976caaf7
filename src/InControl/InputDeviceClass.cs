namespace InControl
{
	/// <summary>
	/// An input device class categorizes devices into the most basic
	/// management category appropriate.
	/// </summary>
	public enum InputDeviceClass
	{
		/// <summary>
		/// Unknown is 0 and is the default. Members have no explicit values, so inserting one
		/// renumbers those after it.
		/// </summary>
		Unknown,

		/// <summary>
		/// A keyboard.
		/// </summary>
		Keyboard,

		/// <summary>
		/// A mouse.
		/// </summary>
		Mouse,

		/// <summary>
		/// A controller.
		/// </summary>
		Controller,

		/// <summary>
		/// An Apple TV remote.
		/// </summary>
		Remote,

		/// <summary>
		/// A flight stick.
		/// </summary>
		FlightStick
	}
}
