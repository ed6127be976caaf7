// Stand-in for Photon Thunder's PhotonUtils: gives the one Thunder config of this process.
public static class PhotonUtils
{
	static PhotonThunderConfig config;

	public static PhotonThunderConfig getThunderConfig()
	{
		return config ?? (config = new PhotonThunderConfig());
	}
}
