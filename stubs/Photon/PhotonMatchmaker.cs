// Stand-in for Photon Thunder's PhotonMatchmaker: the UNET matchmaker (matches kept by NetworkMatch) with a Photon client that is connected while the component lives and sits in the Photon room of the match it created or joined, so room members and join/leave events follow the match.
using System;
using ExitGames.Client.Photon.LoadBalancing;
using UnityEngine;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.Types;

public class PhotonMatchmaker : NetworkMatch
{
	public LoadBalancingClient client;
	public bool keepAlive;

	void Awake()
	{
		client = new LoadBalancingClient();
		client.Connect();
	}

	void Update()
	{
		client.Service();
	}

	void OnDestroy()
	{
		client.Disconnect();
	}

	public void startKeepAlive()
	{
		keepAlive = true;
	}

	// A match without a name gets a unique one, as a Photon room does.
	public override void CreateMatch(string matchName, uint matchSize, bool matchAdvertise, string matchPassword, string publicClientAddress,
		string privateClientAddress, int eloScoreForMatch, int requestDomain, DataResponseDelegate<MatchInfo> callback)
	{
		if (!client.IsConnectedAndReady)
		{
			if (callback != null)
				callback(false, "Photon client is not connected", null);
			return;
		}
		if (string.IsNullOrEmpty(matchName))
			matchName = Guid.NewGuid().ToString();
		base.CreateMatch(matchName, matchSize, matchAdvertise, matchPassword, publicClientAddress, privateClientAddress, eloScoreForMatch, requestDomain,
			(success, extendedInfo, info) => Entered(success, extendedInfo, info, (int)matchSize, callback));
	}

	public override void JoinMatch(NetworkID netId, string matchPassword, string publicClientAddress, string privateClientAddress,
		int eloScoreForClient, int requestDomain, DataResponseDelegate<MatchInfo> callback)
	{
		if (!client.IsConnectedAndReady)
		{
			if (callback != null)
				callback(false, "Photon client is not connected", null);
			return;
		}
		base.JoinMatch(netId, matchPassword, publicClientAddress, privateClientAddress, eloScoreForClient, requestDomain,
			(success, extendedInfo, info) => Entered(success, extendedInfo, info, 0, callback));
	}

	public override void DestroyMatch(NetworkID netId, int requestDomain, BasicResponseDelegate callback)
	{
		LeaveRoom(netId);
		base.DestroyMatch(netId, requestDomain, callback);
	}

	public override void DropConnection(NetworkID netId, NodeID dropNodeId, int requestDomain, BasicResponseDelegate callback)
	{
		LeaveRoom(netId);
		base.DropConnection(netId, dropNodeId, requestDomain, callback);
	}

	void Entered(bool success, string extendedInfo, MatchInfo info, int maxPlayers, DataResponseDelegate<MatchInfo> callback)
	{
		if (success)
		{
			info.usingRelay = PhotonNetworkManager.currentConnectionType == PhotonThunderConnectionType.Relayed;
			client.OpJoinOrCreateRoom(((ulong)info.networkId).ToString(), maxPlayers);
		}
		if (callback != null)
			callback(success, extendedInfo, info);
	}

	void LeaveRoom(NetworkID netId)
	{
		if (client.CurrentRoom != null && client.CurrentRoom.Name == ((ulong)netId).ToString())
			client.OpLeaveRoom();
	}
}
