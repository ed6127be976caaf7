/*
 * Holds a MecanimControl's Animator, its current AnimationData, its mirror flag and a reference to
 * the MecanimControl.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataMecanimControl
    {
        public UnityEngine.Animator animator;
        public AnimationData currentAnimationData;
        public MecanimControl __serializedObjectTarget;
        public bool currentMirror;
    }
}
