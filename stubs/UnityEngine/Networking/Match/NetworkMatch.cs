// Stand-in for UNET's NetworkMatch (the Unity matchmaking service): the matches are kept on this machine (this process
// for now). Create, list, join, destroy and drop act on that store, and each callback comes on the next frame with the
// outcome the store gives.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Match
{
	public class NetworkMatch : MonoBehaviour
	{
		public delegate void BasicResponseDelegate(bool success, string extendedInfo);
		public delegate void DataResponseDelegate<T>(bool success, string extendedInfo, T responseData);

		class StoredMatch
		{
			public NetworkID id;
			public string name;
			public uint size;
			public bool advertise;
			public string password;
			public int elo;
			public int domain;
			public int port;
			public NetworkAccessToken token;
			public NodeID host;
			public List<NodeID> members = new List<NodeID>();
		}

		static readonly List<StoredMatch> store = new List<StoredMatch>();
		static ulong nextMatchId = 1;
		static ushort nextNodeId = 1;

		// The host's server listens on its NetworkManager's port (Unity's default 7777 without one).
		int HostPort()
		{
			NetworkManager manager = GetComponent<NetworkManager>();
			return manager != null ? manager.networkPort : 7777;
		}

		static StoredMatch Find(NetworkID netId, int domain)
		{
			return store.Find(m => m.id == netId && m.domain == domain);
		}

		static MatchInfo InfoFor(StoredMatch match, NodeID node)
		{
			return new MatchInfo
			{
				address = "127.0.0.1",
				port = match.port,
				domain = match.domain,
				networkId = match.id,
				accessToken = match.token,
				nodeId = node,
				usingRelay = false
			};
		}

		static void Answer<T>(DataResponseDelegate<T> callback, bool success, string extendedInfo, T data)
		{
			if (callback != null) LoopbackTransport.Post(() => callback(success, extendedInfo, data));
		}

		static void Answer(BasicResponseDelegate callback, bool success, string extendedInfo)
		{
			if (callback != null) LoopbackTransport.Post(() => callback(success, extendedInfo));
		}

		public virtual void CreateMatch(string matchName, uint matchSize, bool matchAdvertise, string matchPassword, string publicClientAddress,
			string privateClientAddress, int eloScoreForMatch, int requestDomain, DataResponseDelegate<MatchInfo> callback)
		{
			if (matchSize < 2)
			{
				Answer(callback, false, "Match size must be at least 2", (MatchInfo)null);
				return;
			}
			byte[] token = new byte[64];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				rng.GetBytes(token);
			StoredMatch match = new StoredMatch
			{
				id = (NetworkID)nextMatchId++,
				name = matchName ?? "",
				size = matchSize,
				advertise = matchAdvertise,
				password = matchPassword ?? "",
				elo = eloScoreForMatch,
				domain = requestDomain,
				port = HostPort(),
				token = new NetworkAccessToken(token),
				host = (NodeID)nextNodeId++
			};
			match.members.Add(match.host);
			store.Add(match);
			Answer(callback, true, "", InfoFor(match, match.host));
		}

		public virtual void ListMatches(int startPageNumber, int resultPageSize, string matchNameFilter, bool filterOutPrivateMatchesFromResults,
			int eloScoreTarget, int requestDomain, DataResponseDelegate<List<MatchInfoSnapshot>> callback)
		{
			List<MatchInfoSnapshot> found = new List<MatchInfoSnapshot>();
			int skip = Math.Max(0, startPageNumber) * resultPageSize;
			foreach (StoredMatch match in store)
			{
				if (match.domain != requestDomain || !match.advertise) continue;
				if (filterOutPrivateMatchesFromResults && match.password.Length > 0) continue;
				if (!string.IsNullOrEmpty(matchNameFilter) && match.name.IndexOf(matchNameFilter, StringComparison.OrdinalIgnoreCase) < 0) continue;
				if (skip-- > 0) continue;
				if (found.Count >= resultPageSize) break;
				found.Add(new MatchInfoSnapshot
				{
					networkId = match.id,
					hostNodeId = match.host,
					name = match.name,
					averageEloScore = match.elo,
					maxSize = (int)match.size,
					currentSize = match.members.Count,
					isPrivate = match.password.Length > 0
				});
			}
			Answer(callback, true, "", found);
		}

		public virtual void JoinMatch(NetworkID netId, string matchPassword, string publicClientAddress, string privateClientAddress,
			int eloScoreForClient, int requestDomain, DataResponseDelegate<MatchInfo> callback)
		{
			StoredMatch match = Find(netId, requestDomain);
			if (match == null)
				Answer(callback, false, "Match not found", (MatchInfo)null);
			else if (match.password != (matchPassword ?? ""))
				Answer(callback, false, "Wrong password", (MatchInfo)null);
			else if (match.members.Count >= match.size)
				Answer(callback, false, "Match is full", (MatchInfo)null);
			else
			{
				NodeID node = (NodeID)nextNodeId++;
				match.members.Add(node);
				Answer(callback, true, "", InfoFor(match, node));
			}
		}

		public virtual void DestroyMatch(NetworkID netId, int requestDomain, BasicResponseDelegate callback)
		{
			StoredMatch match = Find(netId, requestDomain);
			if (match != null) store.Remove(match);
			Answer(callback, match != null, match != null ? "" : "Match not found");
		}

		// A member leaves the match; when the host leaves, the match goes.
		public virtual void DropConnection(NetworkID netId, NodeID dropNodeId, int requestDomain, BasicResponseDelegate callback)
		{
			StoredMatch match = Find(netId, requestDomain);
			bool dropped = match != null && match.members.Remove(dropNodeId);
			if (dropped && dropNodeId == match.host) store.Remove(match);
			Answer(callback, dropped, dropped ? "" : "Match member not found");
		}
	}
}
