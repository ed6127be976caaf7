// Stand-in for InControl's PlayerTwoAxisAction: X and Y made of four PlayerActions (positive minus negative).
namespace InControl
{
	public class PlayerTwoAxisAction
	{
		readonly PlayerAction negativeX, positiveX, negativeY, positiveY;

		public PlayerTwoAxisAction(PlayerAction negativeX, PlayerAction positiveX, PlayerAction negativeY, PlayerAction positiveY)
		{
			this.negativeX = negativeX;
			this.positiveX = positiveX;
			this.negativeY = negativeY;
			this.positiveY = positiveY;
		}

		public float X { get { return positiveX.Value - negativeX.Value; } }
		public float Y { get { return positiveY.Value - negativeY.Value; } }
	}
}
