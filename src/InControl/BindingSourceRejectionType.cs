namespace InControl
{
	/// <summary>
	/// Enumerates the possible reasons that a binding source might be rejected.
	/// </summary>
	public enum BindingSourceRejectionType
	{
		/// <summary>
		/// None is 0, so a default value reads as None.
		/// </summary>
		None,
		DuplicateBindingOnAction,
		DuplicateBindingOnActionSet
	}
}
