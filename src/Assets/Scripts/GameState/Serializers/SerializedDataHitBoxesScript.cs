/*
 * Holds HitBoxesScript state field for field, with no behavior: collision settings, references to
 * the owning character's components, hitbox arrays and preview or mirror flags. Bools, floats and
 * enums are copied with the struct, while the Texture2D, Renderer, component references and every
 * array stay shared.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataHitBoxesScript
    {
        public CollisionType[] collisionTypes;
        public UnityEngine.Texture2D rectTexture;
        public BlockArea blockableArea;
        public ControlsScript controlsScript;
        public MoveSetScript myMoveSetScript;
        public UnityEngine.Renderer characterRenderer;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public HitBox[] hitBoxes;
        public HurtBox[] activeHurtBoxes;
        /// <summary>
        /// armLeftHitboxes, armRightHitboxes, legLeftHitboxes and legRightHitboxes match the
        /// armLeftHidden to legRightHidden flags below by limb name. Copying the struct shares
        /// these arrays.
        /// </summary>
        public HitBox[] armLeftHitboxes;
        public HitBox[] armRightHitboxes;
        public HitBox[] legLeftHitboxes;
        public HitBox[] legRightHitboxes;
        public bool isHit;
        public HitConfirmType hitConfirmType;
        public float collisionBoxSize;
        public bool previewInvertRotation;
        public bool previewMirror;
        public bool currentMirror;
        public bool rectangleHitBoxLocationTest;
        public bool armLeftHidden;
        public bool armRightHidden;
        public bool legLeftHidden;
        public bool legRightHidden;
        public HitBoxesScript __serializedObjectTarget;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
