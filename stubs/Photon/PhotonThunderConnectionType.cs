// Stand-in for Photon Thunder's connection types: direct between the players, or relayed through Photon.
public enum PhotonThunderConnectionType
{
	Direct,
	Relayed,
}
