/*
 * Places a rectangular hurt box at this object's position for a tutorial step and reports when
 * player 1's hit boxes touch it. UFE's sub-tutorial setup event resets the state, shows the
 * visual, caches player 1's control, hit box and physics scripts, and builds the box. From then
 * on, each FixedUpdate tests for a collision until the first hit, which fires UFE's checkpoint
 * event and hides the visual.
 */
using UnityEngine;

public class TutorialCheckpoint : MonoBehaviour {
    [Header("Section Configuration")]
    public int subTutorialSection;

    [Header("HurtBox Configuration")]
    public float hurtBoxHeight;
    public float hurtBoxLength;

    [Header("Visual Configuration")]
    public GameObject visualObject;

    private bool playerCollided;

    private Vector3[] playerCollisionVectors;
    private ControlsScript playerControlsScript;
    private HitBoxesScript playerHitBoxesScript;
    private PhysicsScript playerPhysicsScript;

    private UFE ufe;

    private bool initialized;
    private HurtBox hurtBox;

    void Awake () {
        ufe = FindObjectOfType<UFE>();
        ufe.OnSubTutorialSetup += SetupTutorialCheckpoint;
    }

    void SetupTutorialCheckpoint() {
        print("Tutorial Checkpoint SETUP");
        ResetInfos();
        if (visualObject != null) {
            visualObject.SetActive(true);
        }
        Initialize();
        SetupHurtBox();
    }

    void OnDestroy() {
        ufe.OnSubTutorialSetup -= SetupTutorialCheckpoint;
    }

	void FixedUpdate () {
        // Testing stops after the first hit until the next setup clears playerCollided, so the
        // checkpoint fires once per setup.
        if (initialized && !playerCollided) {
            CalculateCollisionVectors();
        }
	}

    void Initialize() {
        playerControlsScript = ufe.GetPlayer1ControlsScript();
        playerHitBoxesScript = playerControlsScript.GetHitBoxesScript();
        playerPhysicsScript = playerControlsScript.myPhysicsScript;
        
        initialized = true;
    }

    void ResetInfos() {
        initialized = false;
        playerCollided = false;
    }

    void SetupHurtBox() {
        hurtBox = new HurtBox();
        hurtBox.shape = HitBoxShape.rectangle;
        // Rect takes a position, then a size as width and height, so hurtBoxHeight sets the width
        // and hurtBoxLength the height. The x is the negated world x, while y is kept as is.
        hurtBox.rect = new Rect(new Vector2(-transform.position.x, transform.position.y), new Vector2(hurtBoxHeight, hurtBoxLength));
    }
    
    void PlayerCollided() {
        playerCollided = true;
        print("COLLIDED!!");
        ufe.FireTutorialCheckpointGet();
        visualObject.SetActive(false);
    }

    void CheckCollision(Vector3[] collisionVectors, ControlsScript ctrlScript, PhysicsScript physScript) {
        if (collisionVectors.Length > 0) {
            PlayerCollided();
        } else if (collisionVectors.Length <= 0) {
            
        }
    }

    public void CalculateCollisionVectors() {
        playerCollisionVectors = playerHitBoxesScript.TestCollision(new HurtBox[] { hurtBox }, HitConfirmType.Hit, false, true);
        CheckCollision(playerCollisionVectors, playerControlsScript, playerPhysicsScript);
    }
}
