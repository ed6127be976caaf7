// Stand-in for UFE's BodyParts names: the "no body part" value as src compares it with BodyPart fields.
public static class BodyParts
{
	public const BodyPart None = BodyPart.none;
	public const BodyPart none = BodyPart.none;
}
