// Stand-in for Photon Thunder's config: the connection type and region the matchmaker starts with.
[System.Serializable]
public class PhotonThunderConfig
{
	public PhotonThunderConnectionType connectionType;
	public PhotonRegions.Regions currentRegion;
}
