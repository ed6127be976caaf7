using Assets.Scripts.GameState.NetworkProtocol;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class LanDiscoveryServer : MonoBehaviour {

	protected UdpClient sender;

	public float timeBetweenBroadcasts = 5.0f;

	public int remotePort = 19784;
	// Where the announcements go: the LAN's broadcast address; runs and tests on one machine set 127.0.0.1.
	public string broadcastAddress = IPAddress.Broadcast.ToString();
	protected int localPort = 1234;

	protected virtual void Start() {
		sender = new UdpClient(localPort, AddressFamily.InterNetwork);
		IPEndPoint groupEP = new IPEndPoint(IPAddress.Parse(broadcastAddress), remotePort);
		// Connect sets the default destination, so Send needs no endpoint.
		sender.Connect(groupEP);
				
		// Sends at once, then every timeBetweenBroadcasts seconds. The interval is read only here.
		InvokeRepeating("SendData", 0.0f, timeBetweenBroadcasts);
	}

	protected virtual void SendData() {
		// The payload is one byte: an empty datagram is never sent.
		var buffer = new byte[1];
		sender.Send(buffer, buffer.Length);
	}

	protected virtual void OnDestroy() {
		if (sender != null) {
			sender.Close();
			sender = null;
		}
	}
}
