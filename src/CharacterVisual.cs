/*
 * Drives one fighter's visual state from UFE game events: limbs being cut off and regrown, blood
 * building up on the skin, the full-gauge glow, guts-block particles, attached effects and
 * alternate colour schemes. Awake finds the UFE instance and subscribes to game start and
 * opponent-added. Start calls Init, which caches the weapon materials and subscribes to the
 * gameplay events, and OnDestroy removes every subscription. Each UFE event reaches both fighters'
 * visuals, so most handlers first compare a player number with myCTRL.playerNum and ignore the
 * other fighter's events. Limb changes write float properties on skin and weapon materials,
 * pairing a weapon material with the skin renderer of the same index. WriteClassSerializedData
 * copies the mutable fields into a SerializedDataCharacterVisual for game-state collection.
 */
using UnityEngine;

using Assets.Scripts.GameState.Serializers;
using Assets.Scripts.GameState;

public class CharacterVisual : MonoBehaviour, IPrivateSerliazedClass<SerializedDataCharacterVisual> {

    /// <summary>
    /// The UFE instance, found in Awake or Init when not set. It is the source of every event
    /// handled here and supplies the config values, random generator, delayed actions and limb
    /// cache used below.
    /// </summary>
    [HideInInspector]
    private UFE ufe;
    /// <summary>
    /// Target of ActivateBlendShape and ResetBlendShape; when null those calls do nothing.
    /// </summary>
    public BlendShapeManager blendManager;
    /// <summary>
    /// Supplies three colours per alternate-colour index. When null, the colour writes are skipped,
    /// but the alternate flag is still set and the textures are still rebuilt.
    /// </summary>
    public AltColorManager altColorManager;

    /// <summary>
    /// ExecuteLimbActions scales this by five for the upper-bone reset, and by (±0.7, 2) or (0, 2)
    /// for the push on the detached limb.
    /// </summary>
    private float dismemberForce = 100f;           // The amount of force to apply to a limb when it gets dismembered.

    /// <summary>
    /// Detachable limb objects. On dismemberment one is activated, pushed, unparented and handed to
    /// ufe.CacheLimb. Alternate-colour setup also recolours their renderers.
    /// </summary>
    [Header("Limbs")]
    public MemberObject armLeft;
    public MemberObject armRight;
    public MemberObject legLeft;
    public MemberObject legRight;

    /// <summary>
    /// DNA effect objects, shown when a heal starts. They are hidden by EndVisualHeal, by the
    /// delayed heal callback, or by InterruptHeal.
    /// </summary>
    [Header("DNAs")]
    public GameObject dnaArmLeft;
    public GameObject dnaArmRight;
    public GameObject dnaLegLeft;
    public GameObject dnaLegRight;

    /// <summary>
    /// Used only through GetMemberTransformArray and ReplaceMemberTransforms.
    /// </summary>
    [Header("Hand Bones")]
    public Transform handLeft;
    public Transform handRight;

    /// <summary>
    /// Body renderers that every limb, blood and glow property is written to. Index i here is
    /// paired with index i of a weapon's material array whenever that array is long enough.
    /// </summary>
    [SerializeField]
    [Header("Meshs")]
    public Renderer[] skinMeshs = new Renderer[0];

    /// <summary>
    /// bloodPropertyName receives currentBloodAmount. altPropertyName is a procedural float set to
    /// 1 for an alternate scheme and to 0 for the original one.
    /// </summary>
    [Header("Mesh Settings")]
    public string bloodPropertyName = "_FluidAmmount";
    public string altPropertyName = "AltColor";

    /// <summary>
    /// Turned on by ActivateGutsBlock and turned off by a delayed action scheduled there.
    /// </summary>
    [Header("Guts Block")]
    public GameObject gutsBlockParticle;

    /// <summary>
    /// Animated skeleton bones, passed as the source of each ResetBone_animation.ResetBonePosition
    /// call when a limb is cut off. The upper arm or thigh is also given to
    /// MemberObject.SetupMember. ReplaceMemberTransforms may swap these for replacement transforms.
    /// </summary>
    [Header("Source Bones Position")]
    public Transform sourceUpperArm_L;
    [SerializeField]
    private Transform sourceLowerArm_L;
    public Transform sourceUpperArm_R;
    [SerializeField]
    private Transform sourceLowerArm_R;
    [SerializeField]
    private Transform sourceThigh_L;
    public Transform sourceCalf_L;
    [SerializeField]
    private Transform sourceFoot_L;
    [SerializeField]
    private Transform sourceThigh_R;
    public Transform sourceCalf_R;
    [SerializeField]
    private Transform sourceFoot_R;

    /// <summary>
    /// Bones of the detachable limbs. The upper arm's or thigh's Rigidbody goes to SetupMember.
    /// Arms have no third bone, so FilterLimbExecution passes null in that slot for them.
    /// </summary>
    [Header("Target Bones Position")]
    public Transform targetUpperArm_L;
    [SerializeField]
    private Transform targetLowerArm_L;
    public Transform targetUpperArm_R;
    [SerializeField]
    private Transform targetLowerArm_R;
    [SerializeField]
    private Transform targetThigh_L;
    public Transform targetCalf_L;
    [SerializeField]
    private Transform targetFoot_L;
    [SerializeField]
    private Transform targetThigh_R;
    public Transform targetCalf_R;
    [SerializeField]
    private Transform targetFoot_R;

    /// <summary>
    /// Blood effect for each limb. It is switched on when the limb is cut off and switched off when
    /// a heal starts.
    /// </summary>
    [Header("Blood FX")]
    public GameObject blood_legLeft;
    public GameObject blood_legRight;
    public GameObject blood_ArmLeft;
    public GameObject blood_ArmRight;

    /// <summary>
    /// Both are switched on when the gauge reaches full and off when it drops below full. Null
    /// entries are skipped.
    /// </summary>
    [Header("Active GUTS FX")]
    public GameObject gaugeFX_start;
    public GameObject gaugeFX_loopFX;

    /// <summary>
    /// Their renderers' materials are cached by Init into weaponRMat and weaponLMat.
    /// </summary>
    [Header("Weapons Reference")]
    public GameObject WeaponRight;
    public GameObject WeaponLeft;

    // Private variables

    private int skinMesh_Size;
    /// <summary>
    /// Last glow state applied. UpdateGauge changes materials only when the gauge ratio crosses 1
    /// against this flag, not on every gauge update.
    /// </summary>
    private bool isGutsGlowing = false;
    /// <summary>
    /// Accumulated blood written to the skin. New hits add to it only while it is below 1, so it
    /// can end slightly above 1.
    /// </summary>
    private float currentBloodAmount = 0f;
    /// <summary>
    /// Delay before the debug heal's first callback. HealLimb overwrites it on every heal, so the
    /// initial value matters only until the first heal.
    /// </summary>
    private float waitLimbTime = 1.417f;
    private WaitForSeconds waitSecondsDna;
    private const float waitDnaTime = 1.3f;

    /// <summary>
    /// Cached in Init from each weapon Renderer's materials and left null when that weapon is not
    /// assigned. These are the arrays written for limb, dissolve and glow properties.
    /// </summary>
    private Material[] weaponRMat = null;
    private Material[] weaponLMat = null;
    private Material[] skinsMat = null;

    /// <summary>
    /// Per-limb material float names. Cutting a limb off sets its property to 1, and the end of a
    /// heal sets it back to 0.
    /// </summary>
    private const string noArmLName = "_no_arm_left";
    private const string noArmRName = "_no_arm_right";
    private const string noLegLName = "_no_leg_left";
    private const string noLegRName = "_no_leg_right";

    /// <summary>
    /// Per-limb dissolve float names. A heal sets the property to 1 while regrowing, and it goes
    /// back to 0 when the heal ends or is interrupted.
    /// </summary>
    private const string noArmLDisName = "_dis_arm_left";
    private const string noArmRDisName = "_dis_arm_right";
    private const string noLegLDisName = "_dis_leg_left";
    private const string noLegRDisName = "_dis_leg_right";

    /// <summary>
    /// Procedural colour properties, filled from altColorManager slots 0, 1 and 2 respectively.
    /// </summary>
    private const string color1Name = "Color1";
    private const string color2Name = "Color2";
    private const string color3Name = "Color3";

    ControlsScript controlsScript;
    /// <summary>
    /// Scratch field reused by every colour loop. It holds the current material cast to
    /// ProceduralMaterial, which is null for non-procedural materials.
    /// </summary>
    ProceduralMaterial tempProceduralMaterial = null;
    /// <summary>
    /// Found once in Init. When none exists in the scene, hits leave no decal.
    /// </summary>
    private DecalSystemManager decalSystem;
    /// <summary>
    /// Step chosen for the latest hit by FilterHitStrength.
    /// </summary>
    private float currentBloodStep;

    /// <summary>
    /// SetupLayerJoints moves every object in layerJoints onto the layer named layerNamePrefix
    /// followed by the player number.
    /// </summary>
    [Header("Layer Joints Reference")]
    public string layerNamePrefix;
    public GameObject[] layerJoints;

    /// <summary>
    /// Owning controls script, taken from the parents in Awake. Its playerNum decides which events
    /// this component reacts to, and its limb flags decide whether a limb action runs.
    /// </summary>
    public UFEBaseControlsScript myCTRL;

    /// <summary>
    /// Extra wait added after waitLimbTime in the debug heal path. FreezeStart sets it, and it is
    /// reset to 0 when a heal completes or is interrupted.
    /// </summary>
    private float frozenTimer = 0f;
    /// <summary>
    /// True from the start of a heal until the debug callback or InterruptHeal clears it.
    /// FreezeStart records freeze time only while this is set.
    /// </summary>
    private bool healing = false;
    private bool lastHealDebug = false;

    [Header("Attached Effects References")]
    public AttachedEffectObject[] attachedEffectObjects;
    /// <summary>
    /// Last effect switched on by ActivateAttachedEffect. A hit or a move by this player turns it
    /// off at once.
    /// </summary>
    private AttachedEffectObject currentAttachedEffect;
    /// <summary>
    /// Animator trigger IDs, hashed once instead of looking the names up on every call.
    /// </summary>
    private int a_activateAFX = Animator.StringToHash("Activate");
    private int a_deactivateAFX = Animator.StringToHash("Deactivate");

    /// <summary>
    /// Names and objects from the latest non-debug heal start. They are stored by the four-argument
    /// ChangeLimbState and cleared back to 0 or hidden by EndVisualHeal.
    /// </summary>
    string currentLimbSideName;
    string currentDissolveName;
    Material[] currentWeapMat;
    GameObject currentObj;

    public AttachedSkinObjects[] attachedSkinObjects;

    /// <summary>
    /// Raised by FireHologram with a player number, in place of applying colour schemes in the
    /// story-mode case checked by CheckAlternativeColor.
    /// </summary>
    public delegate void AltMaterialHandler(int playerNum);
    public event AltMaterialHandler OnHologram;

    /// <summary>
    /// At the beginning of the match, it is necessary to find the Singleton instance of the UFE class to use throughout the game.
    /// </summary>
    void Awake() {
        // Initial setup.
        if (ufe == null) {
            // When the field is already set (for example in the editor), the scene search is
            // skipped.
            ufe = FindObjectOfType<UFE>();
        }

        if (ufe != null) {

            // Awake runs before Start, so these two subscriptions are in place before Init adds
            // the gameplay ones.
            ufe.OnGameBegin += new UFE.GameBeginHandler(Initialize);
            ufe.OnOpponentAdded += new UFE.AdditionalOpponentHandler(OpponentAdded);
        }
        // The wait object is built once here so it can be reused rather than allocated per wait.
        waitSecondsDna = new WaitForSeconds(waitDnaTime);

        // GetComponentInParent also checks this GameObject itself. Later handlers read
        // myCTRL.playerNum without a null check, so the owning controls script must be in the
        // hierarchy.
        myCTRL = GetComponentInParent<ControlsScript>();
    }

    /// <summary>
    /// This function subscribe the event for whether Proteus will or not dismember a limb.
    /// </summary>
    void Start() {

        // Init is called here, after every Awake has run, so the UFE lookup and the parent
        // controls script are already resolved.
        Init();

    }

    /// <summary>
    /// Removes what Awake and Init added. Removing a handler that is not subscribed does nothing on
    /// a C# event, so this is harmless after OpponentAdded has already removed some.
    /// </summary>
    void OnDestroy() {

        if (ufe != null) {
            ufe.OnGameBegin -= Initialize;
            ufe.OnOpponentAdded -= OpponentAdded;
            ufe.PrepareDismember -= DismemberLimb;
            ufe.OnVisualHealStart -= HealLimb;
            ufe.OnHeal -= EndVisualHeal;
            ufe.OnGutsGaugeChange -= UpdateGauge;
            ufe.OnAudioHit -= Hit;
            ufe.OnMove -= OnMove;
            ufe.OnGutsBlockConfirmed -= ActivateGutsBlock;
            ufe.OnGutsFreezeStart -= FreezeStart;
            ufe.OnActivateAttachedEffect -= ActivateAttachedEffect;
            ufe.OnDeactivateAttachedEffect -= DeactivateAttachedEffect;
        }

    }

    /// <summary>
    /// Colours are applied at game start, once FlowControl's selections and this fighter's player
    /// number are known.
    /// </summary>
    void Initialize(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage) {
        CheckAlternativeColor();
    }

    /// <summary>
    /// When this is the main player 2 rather than an additional opponent, every gameplay handler
    /// that Init added is removed. This instance then stops reacting to limb, heal, gauge, hit,
    /// move, guts-block, freeze and attached-effect events. Additional opponents and player 1 keep
    /// theirs.
    /// </summary>
    void OpponentAdded(ControlsScript _controlsScript) {

        if (myCTRL.isAdditionalOpponent) {

        }
        else {
            if (!myCTRL.isAdditionalOpponent && myCTRL.playerNum == 2) {
                ufe.PrepareDismember -= DismemberLimb;
                ufe.OnVisualHealStart -= HealLimb;
                ufe.OnHeal -= EndVisualHeal;
                ufe.OnGutsGaugeChange -= UpdateGauge;
                ufe.OnAudioHit -= Hit;
                ufe.OnMove -= OnMove;
                ufe.OnGutsBlockConfirmed -= ActivateGutsBlock;
                ufe.OnGutsFreezeStart -= FreezeStart;
                ufe.OnActivateAttachedEffect -= ActivateAttachedEffect;
                ufe.OnDeactivateAttachedEffect -= DeactivateAttachedEffect;
            }
        }
    }

    /// <summary>
    /// Initialize all necesary variables and events.
    /// </summary>
    public void Init() {

        // Each call adds all handlers again. Calling Init a second time without unsubscribing
        // makes every event run its handler twice.
        if (WeaponRight != null) {
            // Renderer.materials returns this renderer's own material instances, so later SetFloat
            // calls change only this character's weapon.
            weaponRMat = WeaponRight.GetComponent<Renderer>().materials;
        }
        if (WeaponLeft != null) {
            weaponLMat = WeaponLeft.GetComponent<Renderer>().materials;
        }

        // Init is public and may run before Awake has found the UFE instance, so the lookup is
        // repeated here.
        if (ufe == null) {
            ufe = FindObjectOfType<UFE>();
        }

        if (ufe != null) {

            ufe.PrepareDismember += DismemberLimb;
            ufe.OnVisualHealStart += HealLimb;
            ufe.OnHeal += EndVisualHeal;
            ufe.OnGutsGaugeChange += UpdateGauge;
            ufe.OnAudioHit += Hit;
            ufe.OnMove += OnMove;
            ufe.OnGutsBlockConfirmed += ActivateGutsBlock;
            ufe.OnGutsFreezeStart += FreezeStart;
            ufe.OnActivateAttachedEffect += ActivateAttachedEffect;
            ufe.OnDeactivateAttachedEffect += DeactivateAttachedEffect;
        }

        decalSystem = FindObjectOfType(typeof(DecalSystemManager)) as DecalSystemManager;
        // Cached count used by the dismember, glow and colour-glow loops. If skinMeshs is replaced
        // after Init, those loops still use the old length.
        skinMesh_Size = skinMeshs.Length;
        // Depends on myCTRL having been set in Awake. Otherwise it only logs an error.
        SetupLayerJoints();
    }

    /// <summary>
    /// Freeze length is kept only while a heal is running. For example, a freeze of 0.5 reported
    /// during the first wait of ChangeLimbStateDelay makes the second wait 0.5.
    /// </summary>
    void FreezeStart(float _freezeTimer) {

        if (healing) {
            print("frozen seconds count! " + _freezeTimer);
            frozenTimer = _freezeTimer;
        }
    }

    /// <summary>
    /// Turns on the alternate flag for every procedural skin material that has it, without setting
    /// any colours.
    /// </summary>
    void SetupAlternativeColor() {
        for (int i = 0; i < skinMeshs.Length; i++) {
            for (int j = 0; j < skinMeshs[i].materials.Length; j++) {
                tempProceduralMaterial = skinMeshs[i].materials[j] as ProceduralMaterial;
                if (tempProceduralMaterial != null) {
                    if (tempProceduralMaterial.HasProceduralProperty(altPropertyName)) {
                        tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1f);
                        tempProceduralMaterial.RebuildTextures();
                        tempProceduralMaterial.ClearCache();
                    }
                }
            }
        }

    }

    /// <summary>
    /// In the story-mode section checked here, player 2 raises OnHologram instead of using a colour
    /// scheme. Otherwise the slot for this player in selectedAltColor picks the scheme.
    /// </summary>
    void CheckAlternativeColor() {

        if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode && Singleton<FlowControl>.instance.storyModeSection == 9 && myCTRL.playerNum == 2) {
            FireHologram(myCTRL.playerNum);
        }
        else
        {
            // The array is indexed from zero, so player 1 reads slot 0 and player 2 reads slot 1.
            // A value of -1 means the original colours; any other value is passed on as the scheme
            // index.
            int colorIndex = Singleton<FlowControl>.instance.selectedAltColor[myCTRL.playerNum - 1];
            if (colorIndex == -1)
            {
                SetupOriginalColor();
            }
            else
            {
                SetupAlternativeColor(colorIndex);
                ChangeLimbsAlternativeMaterial(armLeft, colorIndex);
                ChangeLimbsAlternativeMaterial(legLeft, colorIndex);
                ChangeLimbsAlternativeMaterial(armRight, colorIndex);
                ChangeLimbsAlternativeMaterial(legRight, colorIndex);
            }
        }
    }

    /// <summary>
    /// For each procedural skin material that has the alternate flag, colours 1 to 3 are copied
    /// from the manager and then the flag is set. Textures are rebuilt once per material after all
    /// values are in place.
    /// </summary>
    public void SetupAlternativeColor(int colorIndex) {
        for (int i = 0; i < skinMeshs.Length; i++) {
            for (int j = 0; j < skinMeshs[i].materials.Length; j++) {
                tempProceduralMaterial = skinMeshs[i].materials[j] as ProceduralMaterial;
                if (tempProceduralMaterial != null) {
                    if (tempProceduralMaterial.HasProceduralProperty(altPropertyName)) {
                        // A colour is written only when the material has that property and a
                        // manager is assigned. Missing colours keep whatever the material already
                        // had.
                        if (tempProceduralMaterial.HasProceduralProperty(color1Name) && altColorManager != null) {

                            tempProceduralMaterial.SetProceduralColor(color1Name, altColorManager.GetColor(colorIndex, 0));
                        }
                        if (tempProceduralMaterial.HasProceduralProperty(color2Name) && altColorManager != null) {

                            tempProceduralMaterial.SetProceduralColor(color2Name, altColorManager.GetColor(colorIndex, 1));
                        }
                        if (tempProceduralMaterial.HasProceduralProperty(color3Name) && altColorManager != null) {

                            tempProceduralMaterial.SetProceduralColor(color3Name, altColorManager.GetColor(colorIndex, 2));
                        }

                        // Procedural property changes are not visible until RebuildTextures runs.
                        // ClearCache then frees the procedural cache for this material.
                        tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1f);
                        tempProceduralMaterial.RebuildTextures();
                        tempProceduralMaterial.ClearCache();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only materials whose alternate flag is currently nonzero are reset. Materials already at 0
    /// therefore skip the texture rebuild.
    /// </summary>
    void SetupOriginalColor() {
        for (int i = 0; i < skinMeshs.Length; i++) {
            for (int j = 0; j < skinMeshs[i].materials.Length; j++) {
                tempProceduralMaterial = skinMeshs[i].materials[j] as ProceduralMaterial;
                if (tempProceduralMaterial != null) {
                    if (tempProceduralMaterial.HasProceduralProperty(altPropertyName) && tempProceduralMaterial.GetProceduralFloat(altPropertyName) != 0f) {
                        tempProceduralMaterial.SetProceduralFloat(altPropertyName, 0f);
                        tempProceduralMaterial.RebuildTextures();
                        tempProceduralMaterial.ClearCache();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs only for this fighter's guts-block event. The particle stays on until the delayed
    /// action scheduled through ufe turns it off after 2.0.
    /// </summary>
    void ActivateGutsBlock(GutsCharacterInfo _player) {
        if (_player.playerNum == myCTRL.playerNum) {
            if (gutsBlockParticle != null)
                gutsBlockParticle.SetActive(true);
            else {
                // With no particle assigned, the method logs and returns before scheduling the
                // turn-off, so the delayed action never touches a null object.
                Debug.LogError("Warning! Guts Block Particle is null on CharacterVisual");
                return;
            }
            // Wait for guts block duration to turn OFF.
            ufe.DelayLocalAction(() => {
                gutsBlockParticle.SetActive(false);
            }, 2.0f);

        }
    }

    /// <summary>
    /// Performs the same turn-off as the delayed action in ActivateGutsBlock.
    /// </summary>
    void DeactivateGutsBlockInvoke() {
        gutsBlockParticle.SetActive(false);
    }

    /// <summary>
    /// Cancels a heal in progress for the limb held in myCTRL.currentMemberToHeal. It hides that
    /// limb's DNA object and sets its dissolve property back to 0. None, or any other value,
    /// changes no materials.
    /// </summary>
    void InterruptHeal() {
        switch (myCTRL.currentMemberToHeal) {
            case Members.None:
                break;
            case Members.ArmLeft:
                dnaArmLeft.SetActive(false);
                ChangeLimbState(noArmLName, noArmLDisName, weaponLMat);
                break;
            case Members.ArmRight:
                dnaArmRight.SetActive(false);
                ChangeLimbState(noArmRName, noArmRDisName, weaponRMat);
                break;
            case Members.LegLeft:
                dnaLegLeft.SetActive(false);
                ChangeLimbState(noLegLName, noLegLDisName, weaponLMat);
                break;
            case Members.LegRight:
                dnaLegRight.SetActive(false);
                ChangeLimbState(noLegRName, noLegRDisName, weaponRMat);
                break;
            default:
                break;
        }
        // Resets the heal bookkeeping, so FreezeStart stops recording and the next heal starts
        // with no extra wait.
        StopAllCoroutines();
        frozenTimer = 0f;
        healing = false;

    }

    /// <summary>
    /// Sets the alternate flag on a limb's procedural materials only when both players use the same
    /// character and this is player 2. It applies no colours.
    /// </summary>
    void ChangeLimbsAlternativeMaterial(MemberObject _member) {

        if (ufe.GetPlayer1().characterName == ufe.GetPlayer2().characterName && myCTRL.playerNum == 2) {
            for (int i = 0; i < _member.limbRenders.Length; i++) {
                for (int j = 0; j < _member.limbRenders[i].materials.Length; j++) {
                    tempProceduralMaterial = _member.limbRenders[i].materials[j] as ProceduralMaterial;
                    if (tempProceduralMaterial != null) {
                        if (tempProceduralMaterial.HasProceduralProperty(altPropertyName)) {
                            tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1f);
                            tempProceduralMaterial.RebuildTextures();
                            tempProceduralMaterial.ClearCache();
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Limb version of SetupAlternativeColor(int). Called for each of the four limbs so the
    /// detachable parts match the body's colour scheme.
    /// </summary>
    void ChangeLimbsAlternativeMaterial(MemberObject _member, int colorIndex) {

        for (int i = 0; i < _member.limbRenders.Length; i++)
        {
            for (int j = 0; j < _member.limbRenders[i].materials.Length; j++)
            {
                tempProceduralMaterial = _member.limbRenders[i].materials[j] as ProceduralMaterial;
                if (tempProceduralMaterial != null)
                {
                    if (tempProceduralMaterial.HasProceduralProperty(altPropertyName))
                    {
                        if (tempProceduralMaterial.HasProceduralProperty(color1Name) && altColorManager != null)
                        {

                            tempProceduralMaterial.SetProceduralColor(color1Name, altColorManager.GetColor(colorIndex, 0));
                        }
                        if (tempProceduralMaterial.HasProceduralProperty(color2Name) && altColorManager != null)
                        {

                            tempProceduralMaterial.SetProceduralColor(color2Name, altColorManager.GetColor(colorIndex, 1));
                        }
                        if (tempProceduralMaterial.HasProceduralProperty(color3Name) && altColorManager != null)
                        {

                            tempProceduralMaterial.SetProceduralColor(color3Name, altColorManager.GetColor(colorIndex, 2));
                        }
                        tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1f);
                        tempProceduralMaterial.RebuildTextures();
                        tempProceduralMaterial.ClearCache();
                    }
                }
            }
        }

    }

    /// <summary>
    /// Activate the Healing Limb Visual FX and store to the dnaArm/dnaLeg the WaitForHealingAnimationToEnd coroutine.
    /// </summary>
    /// <param name="_info">Next character status, after healing.</param>
    /// <param name="_limb">Char limb to be healed.</param>
    public void HealLimb(GutsCharacterInfo _info, Members _limb, bool _isdebug, int _stanceCastingFrame) {

        // Heals reported for the other fighter are ignored.
        if (_info.playerNum != myCTRL.playerNum)
            return;
        else {
            // The casting frame count is divided by 60 to give the debug wait. For example, 120
            // gives 2.0 and 85 gives about 1.417.
            waitLimbTime = _stanceCastingFrame / 60f;
            // Stored only so it can be written into the serialized state.
            lastHealDebug = _isdebug;
            FilterLimbExecution(_limb, true, _isdebug);

        }
    }

    /// <summary>
    /// Executes the limb transforming physics and effect.
    /// </summary>
    /// <param name="_info">Next character status, after the dismemberment.</param>
    /// <param name="_limb">Char limb to be dismembered.</param>
    public void DismemberLimb(GutsCharacterInfo _info, Members _limb, bool _isdebug) {

        // Dismember events reported for the other fighter are ignored.
        if (_info.playerNum != myCTRL.playerNum)
            return;
        else {
            FilterLimbExecution(_limb, false, _isdebug);

        }
    }

    /// <summary>
    /// Maps the limb enum to that side's fields and calls ExecuteLimbActions. Arms pass their
    /// weapon materials and no third bone; legs pass no weapon materials and include the foot. For
    /// any other enum value, nothing runs and tempMember stays null.
    /// </summary>
    void FilterLimbExecution(Members _limb, bool isHeal, bool _isdebug) {

        MemberObject tempMember = null;
        switch (_limb) {
            case Members.ArmLeft:
                tempMember = armLeft;
                ExecuteLimbActions(isHeal, myCTRL.armLeft, armLeft, blood_ArmLeft, dnaArmLeft, weaponLMat, noArmLName, noArmLDisName, targetUpperArm_L, sourceUpperArm_L, targetLowerArm_L, sourceLowerArm_L, null, null, _isdebug);
                break;
            case Members.ArmRight:
                tempMember = armRight;
                ExecuteLimbActions(isHeal, myCTRL.armRight, armRight, blood_ArmRight, dnaArmRight, weaponRMat, noArmRName, noArmRDisName, targetUpperArm_R, sourceUpperArm_R, targetLowerArm_R, sourceLowerArm_R, null, null, _isdebug);
                break;
            case Members.LegLeft:
                tempMember = legLeft;
                ExecuteLimbActions(isHeal, myCTRL.legLeft, legLeft, blood_legLeft, dnaLegLeft, null, noLegLName, noLegLDisName, targetThigh_L, sourceThigh_L, targetCalf_L, sourceCalf_L, targetFoot_L, sourceFoot_L, _isdebug);
                break;
            case Members.LegRight:
                tempMember = legRight;
                ExecuteLimbActions(isHeal, myCTRL.legRight, legRight, blood_legRight, dnaLegRight, null, noLegRName, noLegRDisName, targetThigh_R, sourceThigh_R, targetCalf_R, sourceCalf_R, targetFoot_R, sourceFoot_R, _isdebug);
                break;
        }

        if (!isHeal) {
            // Only dismemberment caches the limb. The limb is cached even when ExecuteLimbActions
            // skipped it because of the controls script's limb flag.
            ufe.CacheLimb(tempMember, true);
        }
    }

    /// <summary>
    /// Execute the limb turn on/off, texture activation and bone transformatios.
    /// </summary>
    /// <param name="_isHeal">Is a healing action or a dismemberment?</param>
    /// <param name="limbSide">Right or Left side of the limb being transformed.</param>
    /// <param name="limb">The actual limb being transformed.</param>
    /// <param name="blood">The Blood FX ParticleSystem when healing or dismembering the limb.</param>
    /// <param name="dna">The limb's healing DNA FX gameObject.</param>
    /// <param name="weaponMat">The weapon materials linked to the limb.</param>
    /// <param name="limbName">The name of the limb to be used into the dissolve alpha shader.</param>
    /// <param name="disName">The dismember value of the limb to be used into the dissolve alpha shader.</param>
    /// <param name="target1">The upper arm or thigh, depending on the limb.</param>
    /// <param name="source1">The source root upper arm or thigh, depending on the limb.</param>
    /// <param name="target2">The middle arm or calf, depending on the limb.</param>
    /// <param name="source2">The source root middle arm or calf, depending on the limb.</param>
    /// <param name="target3">The lower arm or foot, depending on the limb.</param>
    /// <param name="source3">The source root lower arm or foot, depending on the limb.</param>
    public void ExecuteLimbActions(bool _isHeal, bool limbSide, MemberObject limb, GameObject blood, GameObject dna, Material[] weaponMat, string limbName, string disName, Transform target1, Transform source1, Transform target2, Transform source2, Transform target3, Transform source3, bool _isdebug) {

        // Acts only when _isHeal differs from the controls script's flag for this limb: a cut-off
        // needs the flag true, and a heal needs it false. When the two match, the whole method
        // does nothing.
        if ((!_isHeal && limbSide) || (_isHeal && !limbSide)) {
            if (!_isHeal) {
                // The limb object is activated before SetupMember and the bone resets, so those
                // work on an active object.
                limb.gameObject.SetActive(true);
                limb.SetupMember(source1, target1.GetComponent<Rigidbody>());
                // The upper bone gets the strongest reset: dismemberForce × 5 = 500 with the
                // default force, along (0.7, 2, 0). Lower bones use ResetBonePosition's other
                // overload.
                ResetBone_animation.ResetBonePosition(target1, source1, dismemberForce * 5f, new Vector3(0.7f, 2f));
                ResetBone_animation.ResetBonePosition(target2, source2);
                if (target3 != null && source3 != null) {
                    ResetBone_animation.ResetBonePosition(target3, source3);
                }
                // Picks the horizontal direction of the push. For example, with memberStageLimit
                // 5, a limb at x = -6 is pushed toward +x and one at x = 6 toward -x. Inside the
                // limits a draw of 0 gives +1, and any other draw gives -1.
                int rndDebug = 1;
                if (limb.targetPosition.x < -ufe.UFE_Config.memberObjectOptions.memberStageLimit) {
                    rndDebug = 1;
                }
                else if (limb.targetPosition.x > ufe.UFE_Config.memberObjectOptions.memberStageLimit) {
                    rndDebug = -1;
                }
                else {
                    // This draws from ufe.Random rather than UnityEngine.Random.
                    int rnd = ufe.Random.Range(0, 2);
                    if (rnd == 0) {
                        rndDebug = 1;
                    }
                    else {
                        rndDebug = -1;
                    }
                }

                // The tutorial launches the limb straight up: (0, 2) × 100 = (0, 200). Other modes
                // push at (±70, 200) with the default force.
                if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial) {

                    limb.PhysicsObject.AddForce(new Vector3(0f, 2f) * dismemberForce, ForceMode.Force);
                }
                else {
                    limb.PhysicsObject.AddForce(new Vector3(0.7f * (rndDebug), 2f) * dismemberForce, ForceMode.Force);

                }
                // Sets the limb's property to 1 on each skin material that has it. The expression
                // always yields 1 here, because this block runs only when _isHeal is false.
                for (int i = 0; i < skinMesh_Size; i++) {
                    if (skinMeshs[i].material.HasProperty(limbName)) {
                        if (!_isHeal) {
                            skinMeshs[i].material.SetFloat(limbName, _isHeal ? 0 : 1);
                            // The weapon material with the same index is written as well. Skins
                            // beyond the end of the weapon array change alone.
                            if (weaponMat != null && i < weaponMat.Length) {
                                weaponMat[i].SetFloat(limbName, _isHeal ? 0 : 1);
                            }
                        }
                    }

                }

                blood.SetActive(true);
            }
            else {
                // When UFE has heals switched off, a non-debug heal returns here, before blood,
                // DNA or materials change.
                if (!_isdebug && ufe.deactivateHeal) {
                    print("cvisual");
                    return;
                }
                blood.SetActive(false);
                if (dna != null) {
                    dna.SetActive(true);
                }

                // A non-debug heal only starts the dissolve and waits for UFE's OnHeal to call
                // EndVisualHeal. A debug heal finishes itself after timed delays.
                if (!_isdebug) {
                    ChangeLimbState(limbName, disName, weaponMat, dna);
                }
                else {
                    ChangeLimbStateDelay(limbName, disName, weaponMat, dna);
                }
            }
            // Unparenting lets the cut-off limb move on its own instead of following the
            // character's skeleton.
            if (!_isHeal) {
                limb.transform.parent = null;
            }
        }
    }

    /// <summary>
    /// Starts a non-debug heal. It sets the dissolve property to 1 on every skin material and on
    /// each paired weapon material. It also stores the names, weapon materials and DNA object so
    /// EndVisualHeal can later clear exactly these.
    /// </summary>
    void ChangeLimbState(string limbSideName, string dissolveName, Material[] weapMat, GameObject obj) {
        healing = true;
        for (int i = 0; i < skinMeshs.Length; i++) {
            // Unlike the dismember loop, this write has no HasProperty check, so it goes to every
            // skin material.
            skinMeshs[i].material.SetFloat(dissolveName, 1f);
            if (weapMat != null && i < weapMat.Length) {
                weapMat[i].SetFloat(dissolveName, 1f);
            }
        }

        currentLimbSideName = limbSideName;
        currentDissolveName = dissolveName;
        currentWeapMat = weapMat;
        currentObj = obj;
    }

    /// <summary>
    /// Used by InterruptHeal. It sets only the dissolve property to 0 and leaves the limb's
    /// property as it was.
    /// </summary>
    void ChangeLimbState(string limbSideName, string dissolveName, Material[] weapMat) {
        for (int i = 0; i < skinMeshs.Length; i++) {
            skinMeshs[i].material.SetFloat(dissolveName, 0f);
            if (weapMat != null && i < weapMat.Length) {
                weapMat[i].SetFloat(dissolveName, 0f);
            }
        }
    }

    /// <summary>
    /// Finishes a non-debug heal for this fighter. For each skin that has the stored limb or
    /// dissolve property, it writes 0 to the skin and to the paired weapon material, then hides the
    /// stored DNA object.
    /// </summary>
    void EndVisualHeal(GutsCharacterInfo player, Members member, bool debug) {
        if (player.playerNum == myCTRL.playerNum) {
            for (int i = 0; i < skinMeshs.Length; i++)
            {
                // The names come from the latest four-argument ChangeLimbState. If a different
                // limb's heal started since, this clears that one instead.
                if (skinMeshs[i].material.HasProperty(currentLimbSideName))
                {
                    if (currentWeapMat != null)
                    {
                        if (i < currentWeapMat.Length)
                        {
                            skinMeshs[i].material.SetFloat(currentLimbSideName, 0);
                            currentWeapMat[i].SetFloat(currentLimbSideName, 0);
                        }
                        else
                        {
                            skinMeshs[i].material.SetFloat(currentLimbSideName, 0);
                        }
                    }
                    else
                    {
                        skinMeshs[i].material.SetFloat(currentLimbSideName, 0);
                    }
                }
                if (skinMeshs[i].material.HasProperty(currentDissolveName))
                {
                    if (currentWeapMat != null)
                    {
                        if (i < currentWeapMat.Length)
                        {
                            skinMeshs[i].material.SetFloat(currentDissolveName, 0);
                            currentWeapMat[i].SetFloat(currentDissolveName, 0);
                        }
                        else
                        {
                            skinMeshs[i].material.SetFloat(currentDissolveName, 0);
                        }
                    }
                    else
                    {
                        skinMeshs[i].material.SetFloat(currentDissolveName, 0);
                    }
                }
            }

            // currentObj is the DNA object stored when the heal began, and it is null for limbs
            // without one.
            if (currentObj != null) {
                currentObj.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Debug heal. It sets the dissolve to 1 immediately, then waits waitLimbTime, then waits
    /// frozenTimer more before clearing the limb and dissolve properties and hiding the DNA object.
    /// It clears healing and frozenTimer at the same point.
    /// </summary>
    void ChangeLimbStateDelay(string limbSideName, string dissolveName, Material[] weapMat, GameObject obj) {
        healing = true;
        for (int i = 0; i < skinMeshs.Length; i++) {
            skinMeshs[i].material.SetFloat(dissolveName, 1f);
            if (weapMat != null && i < weapMat.Length) {
                weapMat[i].SetFloat(dissolveName, 1f);
            }
        }

        // waitLimbTime is read now, when the heal starts. A HealLimb arriving later does not
        // change this wait.
        ufe.DelaySynchronizedAction(() => {
            print("Wait time for Heal complete. Waiting additional times...");

            // frozenTimer is read only when the first wait ends. A freeze reported during the
            // first wait therefore lengthens the second. For example, a 2.0 heal frozen for 0.5
            // finishes after 2.5.
            ufe.DelaySynchronizedAction(() => {
                print("Healed succesfully!");
                healing = false;
                frozenTimer = 0;
                for (int i = 0; i < skinMeshs.Length; i++) {
                    if (skinMeshs[i].material.HasProperty(limbSideName)) {
                        if (weapMat != null) {
                            if (i < weapMat.Length) {
                                skinMeshs[i].material.SetFloat(limbSideName, 0);
                                weapMat[i].SetFloat(limbSideName, 0);
                            }
                            else {
                                skinMeshs[i].material.SetFloat(limbSideName, 0);
                            }
                        }
                        else {
                            skinMeshs[i].material.SetFloat(limbSideName, 0);
                        }
                    }
                    if (skinMeshs[i].material.HasProperty(dissolveName)) {
                        if (weapMat != null) {
                            if (i < weapMat.Length) {
                                skinMeshs[i].material.SetFloat(dissolveName, 0);
                                weapMat[i].SetFloat(dissolveName, 0);
                            }
                            else {
                                skinMeshs[i].material.SetFloat(dissolveName, 0);
                            }
                        }
                        else {
                            skinMeshs[i].material.SetFloat(dissolveName, 0);
                        }
                    }

                }

                if (obj != null) {
                    obj.SetActive(false);
                }
                return;
            }, frozenTimer);

            return;
        }, waitLimbTime);
    }

    /// <summary>
    /// Update the GUTS player gauge separately from the UI. This system is used to trigget the skin glow and particle system when
    /// the guts gauge is filled.
    /// </summary>
    void UpdateGauge() {

        // Fraction of the gauge filled. For example, 100 of 100 gives 1 and turns the glow on, and
        // 60 of 100 gives 0.6 and turns it off.
        float gaugeAmt = myCTRL.myInfo.currentGaugePoints / myCTRL.myInfo.maxGaugePoints;
        // Together with isGutsGlowing, this makes repeated updates at full gauge, or below it,
        // leave materials and effects untouched. Each state is applied once per crossing.
        if (gaugeAmt >= 1 && !isGutsGlowing) {
            // The full-gauge flag on the character info is kept in step with the visual glow here.
            myCTRL.myInfo.hasMaxGauge = true;
            isGutsGlowing = true;
            UpdateGlowFX("_GutsActive", 1f);
            if (gaugeFX_start != null) {
                gaugeFX_start.SetActive(true);
            }
            if (gaugeFX_loopFX != null) {
                gaugeFX_loopFX.SetActive(true);
            }
        }
        else if (gaugeAmt < 1 && isGutsGlowing) {
            myCTRL.myInfo.hasMaxGauge = false;
            isGutsGlowing = false;
            UpdateGlowFX("_GutsActive", 0f);
            if (gaugeFX_start != null) {
                gaugeFX_start.SetActive(false);
            }
            if (gaugeFX_loopFX != null) {
                gaugeFX_loopFX.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Update a given float property value for all character skins.
    /// </summary>
    /// <param name="id">The float property name to be updated.</param>
    /// <param name="value">The new float property value to be sent to the skin material.</param>
    public void UpdateGlowFX(string id, float value) {

        // Writes the float to every skin material that has it, then to the materials of each
        // assigned weapon. Materials without the property are skipped.
        for (int i = 0; i < skinMesh_Size; i++) {
            Material[] testMat = skinMeshs[i].materials;
            for (int j = 0; j < testMat.Length; j++) {
                if (testMat[j].HasProperty(id)) {
                    testMat[j].SetFloat(id, value);
                }
            }
        }

        // The weapon check matches Init's condition for caching weaponRMat. Assigning a weapon
        // after Init would reach this loop with a null array.
        if (WeaponRight != null) {
            for (int i = 0; i < weaponRMat.Length; i++) {
                if (weaponRMat[i].HasProperty(id)) {
                    weaponRMat[i].SetFloat(id, value);
                }
            }
        }

        if (WeaponLeft != null) {
            for (int i = 0; i < weaponLMat.Length; i++) {
                if (weaponLMat[i].HasProperty(id)) {
                    weaponLMat[i].SetFloat(id, value);
                }
            }
        }
    }

    /// <summary>
    /// Update a given vector4 (color) property value for all character skins.
    /// </summary>
    /// <param name="id">The vector property name to be updated.</param>
    /// <param name="value">The new Color property value to be sent to the skin material.</param>
    public void UpdateGlowFX(string id, Color value) {

        // Colour version. It writes only the skin materials and does not touch the weapons.
        for (int i = 0; i < skinMesh_Size; i++) {
            Material[] testMat = skinMeshs[i].materials;
            for (int j = 0; j < testMat.Length; j++) {
                if (testMat[j].HasProperty(id)) {
                    testMat[j].SetVector(id, value);
                }
            }
        }
    }

    /// <summary>
    /// Execute the limb highlight on when replay mode is enabled. This method is not ready to be used yet. UFE does not trigger that.
    /// </summary>
    /// <param name="flag">Use this flag as true to highlight the limbs, otherwise set it as false.</param>
    public void SetLimbsHighlight(bool flag) {

    }

    /// <summary>
    /// This is used to not keep highlighting the limbs through replay system.
    /// </summary>
    public void SetLimbsHighlightOff() {
        SetLimbsHighlight(false);
    }

    /// <summary>
    /// Runs when this fighter's player number differs from enemy's. The hit's strength raises the
    /// blood level, a decal is placed at this transform, and a showing attached effect is cut off.
    /// </summary>
    void Hit(Hit hit, MoveInfo move, GutsCharacterInfo player, GutsCharacterInfo enemy) {
        if (myCTRL.playerNum != enemy.playerNum) {
            IncreaseBloodAmount(hit.hitStrength);
            if (decalSystem != null) {
                decalSystem.NewDecal(transform);
            }
            if (currentAttachedEffect != null && currentAttachedEffect.gameObject.activeSelf == true) {
                InterruptAttachedEffect();
            }
        }
    }

    /// <summary>
    /// A move by this fighter cuts off a showing attached effect at once.
    /// </summary>
    void OnMove(MoveInfo move, GutsCharacterInfo player) {
        if (player.playerNum == myCTRL.playerNum && currentAttachedEffect != null && currentAttachedEffect.gameObject.activeSelf == true) {
            InterruptAttachedEffect();
        }
    }

    /// <summary>
    /// The step is chosen first. For example, at 0.9 with a step of 0.2 the amount becomes 1.1, and
    /// after that no hit adds more. A step of 0 still rewrites the material while below 1.
    /// </summary>
    void IncreaseBloodAmount(HitStrengh _hitStrength) {

        currentBloodStep = FilterHitStrength(_hitStrength);

        if (currentBloodAmount < 1f) {
            currentBloodAmount += currentBloodStep;
            ApplyBlood(skinMeshs);
        }
    }

    /// <summary>
    /// Writes the blood level to the renderer's first material (Renderer.material), once for each
    /// material the renderer has.
    /// </summary>
    void ApplyBlood(Renderer[] skinnedMeshRenderer) {
        for (int i = 0; i < skinnedMeshRenderer.Length; i++) {
            for (int index = 0; index < skinnedMeshRenderer[i].materials.Length; ++index) {

                if (skinnedMeshRenderer[i].material != null && skinnedMeshRenderer[i].material.HasProperty(bloodPropertyName)) {
                    skinnedMeshRenderer[i].material.SetFloat(bloodPropertyName, currentBloodAmount);
                }
                else {
                }
            }
        }
    }

    /// <summary>
    /// Weak, Medium and Heavy map to the config's light, medium and heavy steps. Crumple and both
    /// spin variants also use the heavy step. The Custom values and anything else give 0, which
    /// adds no blood.
    /// </summary>
    float FilterHitStrength(HitStrengh _hitStrength) {
        switch (_hitStrength) {
            case HitStrengh.Weak:
                return ufe.UFE_Config.bloodOptions.bloodStepLight;
            case HitStrengh.Medium:
                return ufe.UFE_Config.bloodOptions.bloodStepMedium;
            case HitStrengh.Heavy:
                return ufe.UFE_Config.bloodOptions.bloodStepHeavy;
            case HitStrengh.Crumple:
                return ufe.UFE_Config.bloodOptions.bloodStepHeavy;
            case HitStrengh.Custom1:
                break;
            case HitStrengh.Custom2:
                break;
            case HitStrengh.Custom3:
                break;
            case HitStrengh.SpinKnockdown:
                return ufe.UFE_Config.bloodOptions.bloodStepHeavy;
            case HitStrengh.Spin:
                return ufe.UFE_Config.bloodOptions.bloodStepHeavy;
            default:
                break;
        }
        return 0f;
    }

    /// <summary>
    /// Moves every joint object onto this player's physics layer. A missing controls script or
    /// array only logs an error.
    /// </summary>
    private void SetupLayerJoints() {

        if (myCTRL != null)
        {
            if (layerJoints!=null) {
                for (int i = 0; i < layerJoints.Length; i++)
                {
                    // The layer name is the prefix followed by the player number. For example,
                    // "Joints" and player 2 give "Joints2".
                    layerJoints[i].layer = LayerMask.NameToLayer(layerNamePrefix + myCTRL.playerNum);
                }
            }
            else
            {
                Debug.LogError("Warning! layerJoints is null in CharacterVisual for player " + myCTRL.playerNum+ ".");
            }
        }
        else
        {
            Debug.LogError("Warning! ControlsScript reference not available in CharacterVisual to execute the layer joints setup.");
        }        

    }

    /// <summary>
    /// Switches on every entry whose ID matches and remembers the last one as currentAttachedEffect
    /// for interruption. With no match, nothing changes.
    /// </summary>
    void ActivateAttachedEffect(GutsCharacterInfo player, string attachedEffectID) {
        if (player.playerNum == myCTRL.playerNum) {
            for (int i = 0; i < attachedEffectObjects.Length; i++) {
                if (attachedEffectObjects[i].attachedEffectID == attachedEffectID) {
                        attachedEffectObjects[i].gameObject.SetActive(true);
                        currentAttachedEffect = attachedEffectObjects[i];
                }
            }
        }
    }

    /// <summary>
    /// Entries with an animator get the deactivate trigger and stay active until their animation
    /// deals with them. Entries without one are switched off at once.
    /// </summary>
    void DeactivateAttachedEffect(GutsCharacterInfo player, string attachedEffectID) {
        if (player.playerNum == myCTRL.playerNum) {
            for (int i = 0; i < attachedEffectObjects.Length; i++) {
                if (attachedEffectObjects[i].attachedEffectID == attachedEffectID) {
                    if (attachedEffectObjects[i].animator != null) {
                        attachedEffectObjects[i].animator.SetTrigger(a_deactivateAFX);
                    }
                    else {
                        attachedEffectObjects[i].gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Switches off immediately, even when the effect has an animator, and leaves
    /// currentAttachedEffect set. Callers check that it is non-null and active first.
    /// </summary>
    void InterruptAttachedEffect() {
        currentAttachedEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// An empty name or a missing manager leaves the face unchanged.
    /// </summary>
    public void ActivateBlendShape(string blendShape) {
        if (blendManager != null && blendShape != string.Empty) {
            blendManager.CallFace(blendShape);
        }
    }

    /// <summary>
    /// HitStrengh.None is ignored, so hits without a strength do not change the face.
    /// </summary>
    public void ActivateBlendShape(HitStrengh blendShape) {
        if (blendManager != null && blendShape != HitStrengh.None) {
            blendManager.CallFace(blendShape);
        }
    }

    public void ResetBlendShape() {
        if (blendManager != null) {
            blendManager.ResetCurrentlyWeight();
        }
    }

    /// <summary>
    /// An event with no subscribers is null, and invoking it would throw, so the null check guards
    /// the call.
    /// </summary>
    public void FireHologram(int _playerNum) {
        if (OnHologram != null) {
            OnHologram(_playerNum);
        }
    }

    /// <summary>
    /// Returns a new array each call: the two hands, then the left and right arm bones, then the
    /// left and right leg bones. It holds the same twelve fields that ReplaceMemberTransforms
    /// replaces.
    /// </summary>
    public Transform[] GetMemberTransformArray() {
        return new Transform[] {
            handLeft,
            handRight,
            sourceUpperArm_L,
            sourceLowerArm_L,
            sourceUpperArm_R,
            sourceLowerArm_R,
            sourceThigh_L,
            sourceCalf_L,
            sourceFoot_L,
            sourceThigh_R,
            sourceCalf_R,
            sourceFoot_R
        };
    }

    /// <summary>
    /// Each field is swapped for the transform returned by the hitbox animation player. Later
    /// dismemberments read these fields, so their bone resets use the replacements as sources.
    /// </summary>
    internal void ReplaceMemberTransforms(HitboxAnimationPlayer hitboxAnimationPlayer) {
        handLeft = hitboxAnimationPlayer.CreateReplacementTransform(handLeft);
        handRight = hitboxAnimationPlayer.CreateReplacementTransform(handRight);
        sourceUpperArm_L = hitboxAnimationPlayer.CreateReplacementTransform(sourceUpperArm_L);
        sourceLowerArm_L = hitboxAnimationPlayer.CreateReplacementTransform(sourceLowerArm_L);
        sourceUpperArm_R = hitboxAnimationPlayer.CreateReplacementTransform(sourceUpperArm_R);
        sourceLowerArm_R = hitboxAnimationPlayer.CreateReplacementTransform(sourceLowerArm_R);
        sourceThigh_L = hitboxAnimationPlayer.CreateReplacementTransform(sourceThigh_L);
        sourceCalf_L = hitboxAnimationPlayer.CreateReplacementTransform(sourceCalf_L);
        sourceFoot_L = hitboxAnimationPlayer.CreateReplacementTransform(sourceFoot_L);
        sourceThigh_R = hitboxAnimationPlayer.CreateReplacementTransform(sourceThigh_R);
        sourceCalf_R = hitboxAnimationPlayer.CreateReplacementTransform(sourceCalf_R);
        sourceFoot_R = hitboxAnimationPlayer.CreateReplacementTransform(sourceFoot_R);
    }

    /// <summary>
    /// Fills data from this component. Value fields go through collector.HashAndCollect under their
    /// field names. Object references go through ClassSerializer.Serialize, and arrays go through
    /// CollectArray or SerializeArray.
    /// </summary>
    public void WriteClassSerializedData (ref SerializedDataCharacterVisual data, GameStateCollector collector) {
        CharacterVisual instance = this;
        // Strings and the event delegate are assigned directly, without passing through the
        // collector.
        data.OnHologram = OnHologram;
        data.layerNamePrefix = layerNamePrefix;
        data.bloodPropertyName = bloodPropertyName;
        data.altPropertyName = altPropertyName;
        // Each value is passed to the collector under the field's name, and the returned value is
        // what gets stored.
        data.dismemberForce = collector.HashAndCollect("dismemberForce", dismemberForce);
        data.skinMesh_Size = collector.HashAndCollect("skinMesh_Size", skinMesh_Size);
        data.isGutsGlowing = collector.HashAndCollect("isGutsGlowing", isGutsGlowing);
        data.currentBloodAmount = collector.HashAndCollect("currentBloodAmount", currentBloodAmount);
        data.waitLimbTime = collector.HashAndCollect("waitLimbTime", waitLimbTime);
        data.currentBloodStep = collector.HashAndCollect("currentBloodStep", currentBloodStep);
        data.frozenTimer = collector.HashAndCollect("frozenTimer", frozenTimer);
        data.healing = collector.HashAndCollect("healing", healing);
        data.lastHealDebug = collector.HashAndCollect("lastHealDebug", lastHealDebug);
        data.a_activateAFX = collector.HashAndCollect("a_activateAFX", a_activateAFX);
        data.a_deactivateAFX = collector.HashAndCollect("a_deactivateAFX", a_deactivateAFX);
        data.currentLimbSideName = currentLimbSideName;
        data.currentDissolveName = currentDissolveName;
        // Built-in MonoBehaviour properties are recorded alongside the component's own fields.
        data.useGUILayout = collector.HashAndCollect("useGUILayout", useGUILayout);
        data.enabled = collector.HashAndCollect("enabled", enabled);
        data.isActiveAndEnabled = collector.HashAndCollect("isActiveAndEnabled", isActiveAndEnabled);
        data.name = name;
        // Material arrays are handed to the collector together with a ref to the target field,
        // which the collector fills.
        collector.CollectArray("weaponRMat", ref data.weaponRMat, instance.weaponRMat);
        collector.CollectArray("weaponLMat", ref data.weaponLMat, instance.weaponLMat);
        collector.CollectArray("skinsMat", ref data.skinsMat, instance.skinsMat);
        collector.CollectArray("currentWeapMat", ref data.currentWeapMat, instance.currentWeapMat);
        // Scene references are serialized by name through ClassSerializer rather than copied as
        // raw references.
        data.armLeft = ClassSerializer.Serialize(nameof(armLeft), armLeft, collector);
        data.armRight = ClassSerializer.Serialize(nameof(armRight), armRight, collector);
        data.legLeft = ClassSerializer.Serialize(nameof(legLeft), legLeft, collector);
        data.legRight = ClassSerializer.Serialize(nameof(legRight), legRight, collector);
        data.dnaArmLeft = ClassSerializer.Serialize(nameof(dnaArmLeft), dnaArmLeft, collector);
        data.dnaArmRight = ClassSerializer.Serialize(nameof(dnaArmRight), dnaArmRight, collector);
        data.dnaLegLeft = ClassSerializer.Serialize(nameof(dnaLegLeft), dnaLegLeft, collector);
        data.dnaLegRight = ClassSerializer.Serialize(nameof(dnaLegRight), dnaLegRight, collector);
        data.handLeft = ClassSerializer.Serialize(nameof(handLeft), handLeft, collector);
        data.handRight = ClassSerializer.Serialize(nameof(handRight), handRight, collector);
        data.gutsBlockParticle = ClassSerializer.Serialize(nameof(gutsBlockParticle), gutsBlockParticle, collector);
        data.sourceUpperArm_L = ClassSerializer.Serialize(nameof(sourceUpperArm_L), sourceUpperArm_L, collector);
        data.sourceLowerArm_L = ClassSerializer.Serialize(nameof(sourceLowerArm_L), sourceLowerArm_L, collector);
        data.sourceUpperArm_R = ClassSerializer.Serialize(nameof(sourceUpperArm_R), sourceUpperArm_R, collector);
        data.sourceLowerArm_R = ClassSerializer.Serialize(nameof(sourceLowerArm_R), sourceLowerArm_R, collector);
        data.sourceThigh_L = ClassSerializer.Serialize(nameof(sourceThigh_L), sourceThigh_L, collector);
        data.sourceCalf_L = ClassSerializer.Serialize(nameof(sourceCalf_L), sourceCalf_L, collector);
        data.sourceFoot_L = ClassSerializer.Serialize(nameof(sourceFoot_L), sourceFoot_L, collector);
        data.sourceThigh_R = ClassSerializer.Serialize(nameof(sourceThigh_R), sourceThigh_R, collector);
        data.sourceCalf_R = ClassSerializer.Serialize(nameof(sourceCalf_R), sourceCalf_R, collector);
        data.sourceFoot_R = ClassSerializer.Serialize(nameof(sourceFoot_R), sourceFoot_R, collector);
        data.blood_legLeft = ClassSerializer.Serialize(nameof(blood_legLeft), blood_legLeft, collector);
        data.blood_legRight = ClassSerializer.Serialize(nameof(blood_legRight), blood_legRight, collector);
        data.blood_ArmLeft = ClassSerializer.Serialize(nameof(blood_ArmLeft), blood_ArmLeft, collector);
        data.blood_ArmRight = ClassSerializer.Serialize(nameof(blood_ArmRight), blood_ArmRight, collector);
        data.gaugeFX_start = ClassSerializer.Serialize(nameof(gaugeFX_start), gaugeFX_start, collector);
        data.gaugeFX_loopFX = ClassSerializer.Serialize(nameof(gaugeFX_loopFX), gaugeFX_loopFX, collector);
        data.WeaponRight = ClassSerializer.Serialize(nameof(WeaponRight), WeaponRight, collector);
        data.WeaponLeft = ClassSerializer.Serialize(nameof(WeaponLeft), WeaponLeft, collector);
        data.myCTRL = ClassSerializer.Serialize(nameof(myCTRL), myCTRL, collector);
        data.controlsScript = ClassSerializer.Serialize(nameof(controlsScript), controlsScript, collector);
        data.currentAttachedEffect = ClassSerializer.Serialize(nameof(currentAttachedEffect), currentAttachedEffect, collector);
        data.currentObj = ClassSerializer.Serialize(nameof(currentObj), currentObj, collector);
        data.transform = ClassSerializer.Serialize(nameof(transform), transform, collector);
        data.gameObject = ClassSerializer.Serialize(nameof(gameObject), gameObject, collector);
        // Renderer and attached-effect arrays use SerializeArray, which fills the target array
        // through the ref argument.
        ClassSerializer.SerializeArray(nameof(skinMeshs), ref data.skinMeshs, skinMeshs, collector);
        ClassSerializer.SerializeArray(nameof(attachedEffectObjects), ref data.attachedEffectObjects, attachedEffectObjects, collector);
    }
}
