/// <summary>
/// Gives two bank content modes: structure only (0) or all (1).
/// </summary>
public enum AkBankContent
{
    AkBankContent_StructureOnly,
    AkBankContent_All,
}
