/// <summary>
/// Lists character gender, with Unknown at zero, which is the enum's default value.
/// </summary>
public enum Gender
{
    Unknown,
    Male,
    Female,
}
