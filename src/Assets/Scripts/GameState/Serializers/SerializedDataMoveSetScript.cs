/*
 * Holds four MoveSetScript values (the air move count, the pause flag, the blend override and the
 * MecanimControl) together with the MoveSetScript reference.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataMoveSetScript
    {
        public MoveSetScript __serializedObjectTarget;
        public int totalAirMoves;
        public bool animationPaused;
        public float overrideNextBlendingValue;
        public MecanimControl mecanimControl;
    }
}
