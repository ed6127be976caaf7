// Stand-in for Photon Thunder's PhotonRegions: the Photon Cloud regions a matchmaker can use.
public static class PhotonRegions
{
	public enum Regions
	{
		EU,
		US,
		Asia,
		JP,
	}
}
