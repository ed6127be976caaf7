// Stand-in for Photon LoadBalancing's LoadBalancingClient: a client of the stand-in Photon server (RoomStore), whose rooms the Players of this machine share. State changes are told at once; operation responses wait for Service, which also looks at the room's members and tells a member that joined or left as an event.
using System;
using System.Collections.Generic;

namespace ExitGames.Client.Photon.LoadBalancing
{
	/// <summary>
	/// Connect, Disconnect and leaving a room set State at once and call OnStateChangeAction before
	/// returning, where Photon reaches those states only after the server answers. Only operation
	/// responses and events wait in the queue that Service empties. Service compares the room's
	/// members in the shared store with the last ones seen and queues join and leave events for the
	/// differences.
	/// </summary>
	public class LoadBalancingClient
	{
		public const byte JoinEventCode = 255;
		public const byte LeaveEventCode = 254;
		public const byte ActorNumberParameter = 254;
		const byte JoinOperationCode = 226;
		const byte LeaveOperationCode = 254;
		const short GameFullReturnCode = 32765;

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
			var joined = RoomStore.Change(rooms =>
			{
				RoomStore.StoredRoom room;
				if (!rooms.TryGetValue(roomName, out room))
					rooms[roomName] = room = new RoomStore.StoredRoom { maxPlayers = maxPlayers };
				if (room.maxPlayers > 0 && room.members.Count >= room.maxPlayers)
					return null;
				room.members.Add(new RoomStore.Member { actor = ++room.lastActor, process = RoomStore.process });
				return room;
			});
			if (joined == null)
			{
				Respond(JoinOperationCode, GameFullReturnCode, "Game full");
				return true;
			}
			actorNumber = joined.lastActor;
			CurrentRoom = new Room { Name = roomName, MaxPlayers = joined.maxPlayers };
			CurrentRoom.actors.AddRange(joined.members.ConvertAll(m => m.actor));
			SetState(ClientState.Joined);
			Respond(JoinOperationCode, 0, "Joined " + roomName);
			Tell(JoinEventCode, actorNumber);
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
			LookAtRoom();
			for (int n = pending.Count; n > 0 && pending.Count > 0; n--)
				pending.Dequeue()();
		}

		// Members that came or went since the last look are told as join and leave events.
		void LookAtRoom()
		{
			var room = CurrentRoom;
			if (room == null)
				return;
			var now = RoomStore.Read(rooms =>
			{
				RoomStore.StoredRoom stored;
				return rooms.TryGetValue(room.Name, out stored) ? stored.members.ConvertAll(m => m.actor) : new List<int>();
			});
			var left = room.actors.FindAll(a => !now.Contains(a));
			var came = now.FindAll(a => !room.actors.Contains(a));
			room.actors.Clear();
			room.actors.AddRange(now);
			foreach (var actor in left)
				Tell(LeaveEventCode, actor);
			foreach (var actor in came)
				Tell(JoinEventCode, actor);
		}

		Room ExitRoom()
		{
			var room = CurrentRoom;
			if (room == null)
				return null;
			RoomStore.Change(rooms =>
			{
				RoomStore.StoredRoom stored;
				return rooms.TryGetValue(room.Name, out stored) && stored.members.RemoveAll(m => m.actor == actorNumber) > 0;
			});
			CurrentRoom = null;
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
