// Stand-in for InControl's PlayerActionSet: the actions of one player, the device its controller bindings read (its own, else InputManager.ActiveDevice) and Enabled.
using System;
using System.Collections.Generic;

namespace InControl
{
	public abstract class PlayerActionSet
	{
		internal readonly List<PlayerAction> actions = new List<PlayerAction>();

		protected PlayerActionSet()
		{
			Enabled = true;
		}

		public InputDevice Device { get; set; }
		public bool Enabled { get; set; }

		public InputDevice ActiveDevice { get { return Device ?? InputManager.ActiveDevice; } }

		protected PlayerAction CreatePlayerAction(string name)
		{
			return new PlayerAction(name, this);
		}

		protected PlayerTwoAxisAction CreateTwoAxisPlayerAction(PlayerAction negativeX, PlayerAction positiveX, PlayerAction negativeY, PlayerAction positiveY)
		{
			return new PlayerTwoAxisAction(negativeX, positiveX, negativeY, positiveY);
		}

		public void Destroy()
		{
		}
	}
}
