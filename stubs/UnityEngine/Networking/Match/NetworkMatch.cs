// Stand-in for UNET's NetworkMatch (the Unity matchmaking service): the matches are kept on this machine (MatchStore), where
// every Player sees them. Create, list, join, destroy and drop act on that store, and each callback comes on the next
// frame with the outcome the store gives.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Match
{
	public class NetworkMatch : MonoBehaviour
	{
		public delegate void BasicResponseDelegate(bool success, string extendedInfo);
		public delegate void DataResponseDelegate<T>(bool success, string extendedInfo, T responseData);

		static MatchInfo InfoFor(MatchStore.StoredMatch match, ushort node)
		{
			return new MatchInfo
			{
				address = "127.0.0.1",
				port = match.port,
				domain = match.domain,
				networkId = (NetworkID)match.id,
				accessToken = new NetworkAccessToken(Convert.FromBase64String(match.token)),
				nodeId = (NodeID)node,
				usingRelay = false
			};
		}

		// Several Players share this machine, so each match gets a free port of its own for its host's server.
		static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		static void Answer<T>(DataResponseDelegate<T> callback, bool success, string extendedInfo, T data)
		{
			if (callback != null) LoopbackTransport.Post(() => callback(success, extendedInfo, data));
		}

		static void Answer(BasicResponseDelegate callback, bool success, string extendedInfo)
		{
			if (callback != null) LoopbackTransport.Post(() => callback(success, extendedInfo));
		}

		/// <summary>
		/// The public and private client addresses are ignored here, unlike Unity, which sends them
		/// to the matchmaking service with the request.
		/// </summary>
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
			MatchInfo info = MatchStore.Change(store =>
			{
				MatchStore.StoredMatch match = new MatchStore.StoredMatch
				{
					id = store.nextMatchId++,
					name = matchName ?? "",
					size = matchSize,
					advertise = matchAdvertise,
					password = matchPassword ?? "",
					elo = eloScoreForMatch,
					domain = requestDomain,
					port = FreePort(),
					token = Convert.ToBase64String(token),
					host = store.nextNodeId++
				};
				match.members.Add(new MatchStore.Member { node = match.host, process = MatchStore.process });
				store.matches.Add(match);
				return InfoFor(match, match.host);
			});
			Answer(callback, true, "", info);
		}

		/// <summary>
		/// eloScoreTarget is ignored and matches come back in store order; Unity passes the score
		/// to the service.
		/// </summary>
		public virtual void ListMatches(int startPageNumber, int resultPageSize, string matchNameFilter, bool filterOutPrivateMatchesFromResults,
			int eloScoreTarget, int requestDomain, DataResponseDelegate<List<MatchInfoSnapshot>> callback)
		{
			List<MatchInfoSnapshot> found = new List<MatchInfoSnapshot>();
			int skip = Math.Max(0, startPageNumber) * resultPageSize;
			foreach (MatchStore.StoredMatch match in MatchStore.Change(store => store.matches))
			{
				if (match.domain != requestDomain || !match.advertise) continue;
				if (filterOutPrivateMatchesFromResults && match.password.Length > 0) continue;
				if (!string.IsNullOrEmpty(matchNameFilter) && match.name.IndexOf(matchNameFilter, StringComparison.OrdinalIgnoreCase) < 0) continue;
				if (skip-- > 0) continue;
				if (found.Count >= resultPageSize) break;
				found.Add(new MatchInfoSnapshot
				{
					networkId = (NetworkID)match.id,
					hostNodeId = (NodeID)match.host,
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
			string failure = null;
			MatchInfo info = MatchStore.Change(store =>
			{
				MatchStore.StoredMatch match = store.matches.Find(m => m.id == (ulong)netId && m.domain == requestDomain);
				if (match == null)
					failure = "Match not found";
				else if (match.password != (matchPassword ?? ""))
					failure = "Wrong password";
				else if (match.members.Count >= match.size)
					failure = "Match is full";
				else
				{
					ushort node = store.nextNodeId++;
					match.members.Add(new MatchStore.Member { node = node, process = MatchStore.process });
					return InfoFor(match, node);
				}
				return null;
			});
			Answer(callback, failure == null, failure ?? "", info);
		}

		public virtual void DestroyMatch(NetworkID netId, int requestDomain, BasicResponseDelegate callback)
		{
			// Any caller can remove a match with this id and domain; Unity's request also carries
			// the match's access token for the service to check.
			bool found = MatchStore.Change(store => store.matches.RemoveAll(m => m.id == (ulong)netId && m.domain == requestDomain) > 0);
			Answer(callback, found, found ? "" : "Match not found");
		}

		// A member leaves the match; when the host leaves, the match goes.
		public virtual void DropConnection(NetworkID netId, NodeID dropNodeId, int requestDomain, BasicResponseDelegate callback)
		{
			bool dropped = MatchStore.Change(store =>
			{
				MatchStore.StoredMatch match = store.matches.Find(m => m.id == (ulong)netId && m.domain == requestDomain);
				if (match == null || match.members.RemoveAll(m => m.node == (ushort)dropNodeId) == 0) return false;
				if ((ushort)dropNodeId == match.host) store.matches.Remove(match);
				return true;
			});
			Answer(callback, dropped, dropped ? "" : "Match member not found");
		}
	}
}
