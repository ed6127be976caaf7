/*
 * Listens on a UDP port for discovery datagrams and stores, in serverAddress, the address of the
 * host that sent the latest one. The payload itself is ignored, and each completed receive starts
 * the next one.
 */
using Assets.Scripts.GameState.NetworkProtocol;
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class LanDiscoveryClient : MonoBehaviour {

	protected UdpClient receiver;

	public int remotePort = 19784;
	public string serverAddress;

	public void StartReceivingIP() {
		try {
			// The socket is opened only once; if creating the client throws, receiver stays null
			// and a later call can try again.
			if(receiver == null) {
				receiver = new UdpClient(remotePort);
				receiver.BeginReceive(new AsyncCallback(ReceiveData), null);
			}
		} catch(SocketException ex) {
			Debug.Log(ex.Message);
		}
	}

	protected void ReceiveData(IAsyncResult result) {
		if(receiver == null) {
			return;
		}
		IPEndPoint server = null;
		receiver.EndReceive(result, ref server);
		serverAddress = server.Address.ToString();
		receiver.BeginReceive(new AsyncCallback(ReceiveData), null);
	}

	protected virtual void OnDestroy() {
		// Cleared before closing, so the receive the close ends finds no receiver.
		UdpClient closing = receiver;
		receiver = null;
		if (closing != null) {
			closing.Close();
		}
	}
}
