namespace InControl
{
	/// <summary>
	/// Enumerates the possible types of <see cref="BindingSource"/>.
	/// </summary>
	public enum BindingSourceType
	{
		/// <summary>
		/// None is 0 and is the default, so inserting members shifts the numeric values of those
		/// after them.
		/// </summary>
		None,
		DeviceBindingSource,
		KeyBindingSource,
		MouseBindingSource,
        UnknownDeviceBindingSource
    }
}
