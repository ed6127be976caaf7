// Stand-in for Photon Thunder's PhotonNetworkManager: a UNET NetworkManager whose matchmaker is Photon's (PhotonMatchmaker), started with the connection type and region of the Thunder config.
using UnityEngine;

public class PhotonNetworkManager : UnityEngine.Networking.NetworkManager
{
	public static PhotonThunderConnectionType currentConnectionType;

	public override void StartMatchMaker()
	{
		var config = PhotonUtils.getThunderConfig();
		currentConnectionType = config.connectionType;
		Debug.Log("[Photon] matchmaker started: " + config.currentRegion + ", " + currentConnectionType);
		matchMaker = gameObject.AddComponent<PhotonMatchmaker>();
	}
}
