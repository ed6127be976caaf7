/*
 * Extends the Photon network manager with matchmaking log lines and two events for other code to
 * subscribe to. Each callback override logs, runs the base handling and only then raises its
 * event, so listeners see the state after the base class has reacted. ConnectionDroppedEvent is
 * raised for server errors, server disconnects and dropped connections, while client errors only
 * log. StartMatchMakerInRegion writes the region and connection type into the thunder config
 * before starting the matchmaker.
 */
using UnityEngine.Networking;
using System.Collections.Generic;
using UnityEngine.Networking.Match;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityEngine.Networking
{
    public class GutsNetworkManager : PhotonNetworkManager
    {
        /// <summary>
        /// Raised with the disconnected connection after the base client-disconnect handling. It is
        /// not raised for client errors.
        /// </summary>
        public event System.Action<NetworkConnection> ClientDisconnectEvent;

        public event System.Action ConnectionDroppedEvent;

        public void StartMatchMakerInRegion(PhotonRegions.Regions region, PhotonThunderConnectionType connectionType = default(PhotonThunderConnectionType))
        {
            PhotonUtils.getThunderConfig().currentRegion = region;

            PhotonUtils.getThunderConfig().connectionType = connectionType;

            // Called last so the matchmaker starts with the region and connection type just
            // stored.
            StartMatchMaker();

        }

        /// <summary>
        /// Passes the loaded match list straight to OnMatchList without filtering it.
        /// </summary>
        public void OnMatchesLoaded(bool success, string extendedINfo, List<MatchInfoSnapshot> matches)
        {
            OnMatchList(success, extendedINfo, matches);
        }

        public override void OnClientDisconnect(NetworkConnection conn)
        {
            MatchmakingLogger.Log("GutsNetworkManager.OnClientDisconnect");
            base.OnClientDisconnect(conn);

            // The null check skips raising the event when no handler is subscribed.
            if (ClientDisconnectEvent != null)
                ClientDisconnectEvent(conn);
        }

        public override void OnServerError(NetworkConnection conn, int errorCode)
        {
            MatchmakingLogger.Log("GutsNetworkManager.OnServerError " + errorCode);
            base.OnServerError(conn, errorCode);

            if (ConnectionDroppedEvent != null)
                ConnectionDroppedEvent();
        }

        public override void OnServerDisconnect(NetworkConnection conn)
        {
            MatchmakingLogger.Log("GutsNetworkManager.OnServerDisconnect");
            base.OnServerDisconnect(conn);
            if (ConnectionDroppedEvent != null)
                ConnectionDroppedEvent();
        }

        public override void OnClientError(NetworkConnection conn, int errorCode)
        {
            MatchmakingLogger.Log("GutsNetworkManager.OnClientError " + errorCode);
            base.OnClientError(conn, errorCode);
        }

        public override void OnDropConnection(bool success, string extendedInfo)
        {
            MatchmakingLogger.Log("GutsNetworkManager.OnDropConnection");
            base.OnDropConnection(success, extendedInfo);

            if (ConnectionDroppedEvent != null)
                ConnectionDroppedEvent();
        }

        public override void OnServerConnect(NetworkConnection conn)
        {
            MatchmakingLogger.Log("GutsNetworkManager.OnServerConnect");
            base.OnServerConnect(conn);
        }

        public override void OnDestroyMatch(bool success, string extendedInfo)
        {
            MatchmakingLogger.Log("GutsNetworkManager.OnDestroyMatch " + success + " " + extendedInfo);
            base.OnDestroyMatch(success, extendedInfo);
        }

    }
}
