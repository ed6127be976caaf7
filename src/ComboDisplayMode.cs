/// <summary>
/// Gives combo display timing; ShowInRealTime is an alias for ShowDuringComboExecution, whose value
/// is zero.
/// </summary>
public enum ComboDisplayMode
{
    ShowDuringComboExecution,
    ShowAfterComboExecution,
    ShowInRealTime = ShowDuringComboExecution
}
