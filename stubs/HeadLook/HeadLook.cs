// Stand-in for UFE's HeadLook options of a character (GutsCharacterInfo.headLook): whether head look is on and whether a hit turns it off.
[System.Serializable]
public class HeadLook
{
	public bool enabled;
	public bool disableOnHit;
}
