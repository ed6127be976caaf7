// Stand-in for Photon LoadBalancing's LoadBalancingClient: a client of a Photon server kept in this process (the rooms are shared by the clients of this process). State changes are told at once; events (a member joined or left the room) and operation responses wait for Service.
using System;
using System.Collections.Generic;

namespace ExitGames.Client.Photon.LoadBalancing
{
	public class LoadBalancingClient
	{
		public const byte JoinEventCode = 255;
		public const byte LeaveEventCode = 254;
		public const byte ActorNumberParameter = 254;
		const byte JoinOperationCode = 226;
		const byte LeaveOperationCode = 254;
		const short GameFullReturnCode = 32765;

		public static readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();

		public Action<EventData> OnEventAction;
		public Action<ClientState> OnStateChangeAction;
		public Action<OperationResponse> OnOpResponseAction;

		readonly Queue<Action> pending = new Queue<Action>();
		int actorNumber;

		public ClientState State { get; private set; }
		public DisconnectCause DisconnectedCause { get; private set; }
		public Room CurrentRoom { get; private set; }

		public bool IsConnectedAndReady
		{
			get { return State == ClientState.ConnectedToMaster || State == ClientState.Joined; }
		}

		public bool Connect()
		{
			DisconnectedCause = DisconnectCause.None;
			SetState(ClientState.ConnectedToMaster);
			return true;
		}

		public void Disconnect()
		{
			if (State == ClientState.Disconnected)
				return;
			ExitRoom();
			DisconnectedCause = DisconnectCause.DisconnectByClientLogic;
			SetState(ClientState.Disconnected);
		}

		public bool OpJoinOrCreateRoom(string roomName, int maxPlayers)
		{
			if (!IsConnectedAndReady)
				return false;
			OpLeaveRoom();
			Room room;
			if (!rooms.TryGetValue(roomName, out room))
				rooms[roomName] = room = new Room { Name = roomName, MaxPlayers = maxPlayers };
			if (room.MaxPlayers > 0 && room.PlayerCount >= room.MaxPlayers)
			{
				Respond(JoinOperationCode, GameFullReturnCode, "Game full");
				return true;
			}
			actorNumber = ++room.lastActorNumber;
			room.players.Add(this);
			CurrentRoom = room;
			SetState(ClientState.Joined);
			Respond(JoinOperationCode, 0, "Joined " + roomName);
			foreach (var member in room.players)
				member.Tell(JoinEventCode, actorNumber);
			return true;
		}

		public bool OpLeaveRoom()
		{
			var room = ExitRoom();
			if (room == null)
				return false;
			Respond(LeaveOperationCode, 0, "Left " + room.Name);
			SetState(ClientState.ConnectedToMaster);
			return true;
		}

		public void Service()
		{
			for (int n = pending.Count; n > 0 && pending.Count > 0; n--)
				pending.Dequeue()();
		}

		Room ExitRoom()
		{
			var room = CurrentRoom;
			if (room == null)
				return null;
			room.players.Remove(this);
			if (room.players.Count == 0)
				rooms.Remove(room.Name);
			CurrentRoom = null;
			foreach (var member in room.players)
				member.Tell(LeaveEventCode, actorNumber);
			return room;
		}

		void Tell(byte code, int actor)
		{
			var data = new EventData { Code = code };
			data.Parameters[ActorNumberParameter] = actor;
			pending.Enqueue(() => { if (OnEventAction != null) OnEventAction(data); });
		}

		void Respond(byte operationCode, short returnCode, string message)
		{
			var response = new OperationResponse { OperationCode = operationCode, ReturnCode = returnCode, DebugMessage = message };
			pending.Enqueue(() => { if (OnOpResponseAction != null) OnOpResponseAction(response); });
		}

		void SetState(ClientState state)
		{
			State = state;
			if (OnStateChangeAction != null)
				OnStateChangeAction(state);
		}
	}
}
