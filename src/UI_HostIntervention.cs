/*
 * Shows the host character and the HUD icons for host interventions. Awake finds the intervention
 * manager, UFE and the camera animator. OnSetup, raised by the manager, caches icon slot positions
 * and subscribes to OnWarning. A warning enables camera effects and, after showHostTime, ShowHost
 * displays the host with a type-specific sprite and text. After showInterventionIcon,
 * TweenActivateD hides the host, schedules the camera fade and moves the matching icon into the
 * next free slot. Update keeps the host centred between the fighters and scaled by their distance.
 * A fighter's death hides all icons and deactivates the object.
 */
using UnityEngine;

public class UI_HostIntervention : MonoBehaviour
{
    /// <summary>
    /// Hidden in Start, shown by ShowHost, and hidden again by TweenActivateD and UIFX.
    /// </summary>
    [Header("New Intervention")]
    [Space(10)]
    public GameObject hostObject;
    /// <summary>
    /// Both are delays in seconds passed to Invoke: warning to ShowHost, then ShowHost to
    /// TweenActivateD.
    /// </summary>
    public float showHostTime;
    public float showInterventionIcon;
    public SpriteRenderer interventionSprite;
    /// <summary>
    /// ShowHost reads fixed indices 0 to 12, so every type it handles needs its slot filled.
    /// </summary>
    public Sprite[] interventionSprites;
    public UILabel interventionText;

    [Space(10)]
    public float minScale = 0.9f;
    public float maxScale = 1.5f;
    /// <summary>
    /// The latest warning's type, read later by ShowHost, UIFX and TweenActivateD. A new warning
    /// arriving before those delayed calls run replaces it.
    /// </summary>
    HostInterventionType actualInterventionType;


    Animator cameraAnimator;

    /// <summary>
    /// Row keys looked up through LanguageManager.UIGetRow. Several types share one key, such as
    /// the four hazard-change types or both single-dismember types.
    /// </summary>
    private readonly string interventionBoost = "intervention_boostgutsbar";
    private readonly string interventionUnlimited = "intervention_unlimitedguts";
    private readonly string interventionNewHazard = "intervention_newhazard";
    private readonly string interventionHazardMix = "intervention_hazardmix";
    private readonly string interventionOneHit = "intervention_onehit";
    private readonly string interventionDoubleD = "intervention_doubled";
    private readonly string interventionNoheal = "intervention_noheal";
    private readonly string interventionNoblock = "intervention_noblock";
    private readonly string interventionNoJump = "intervention_nojumping";

    LanguageManager lang;

    HostInterventionManager hostInterventionManager;
    HostInterventionScript hostInterventionScript;
    public Animator warningsAnimator;
    public UILabel interventionLabel;
    public UISprite interventionIcon;
    /// <summary>
    /// Icon objects. ExecuteTween's index argument (0–7) picks which one moves, and their positions
    /// at setup define the slots it can land in.
    /// </summary>
    public GameObject[] tweens;
    /// <summary>
    /// These four arrays run parallel to tweens and are filled together in OnSetup.
    /// </summary>
    TweenPosition[] tweenPositions;
    Transform[] iconPositions;
    Vector3[] iconSlotPositions;
    float[] childPositions;
    ControlsScript[] controlsScripts = new ControlsScript[2];
    UFE ufe;
    Transform[] playersTransforms;
    HostInterventionType interventionType;
    GameObject[] players;

    /// <summary>
    /// The next free icon slot; ExecuteTween advances it and Initialize resets it to 0.
    /// </summary>
    private int iconIndex = 0;

    void Awake ()
    {
        hostInterventionManager = FindObjectOfType<HostInterventionManager>();
        ufe = FindObjectOfType<UFE>();
        // Needs a CameraControl in the scene, and UFE is used just below; only the intervention
        // manager is checked for null.
        cameraAnimator = FindObjectOfType<CameraControl>().GetComponentInChildren<Animator>();

        if (hostInterventionManager != null)
        {
            hostInterventionManager.OnSetup += OnSetup;
        }

        ufe.OnFigherDie += OnFighterDie;
        ufe.OnRoundBegins += Initialize;
		ufe.OnOpponentAdded += OpponentAdded;

        lang = new LanguageManager();
    }

    void Start ()
    {
        hostObject.SetActive(false);
    }

    /// <summary>
    /// Both players must already exist, because their transforms are read without null checks.
    /// Resetting iconIndex makes each round fill slots from the first one again.
    /// </summary>
    void Initialize (int newInt)
    {
        controlsScripts[0] = ufe.GetPlayer1ControlsScript();
        controlsScripts[1] = ufe.GetPlayer2ControlsScript();
        iconIndex = 0;

        playersTransforms = new Transform[controlsScripts.Length];

        for (int i = 0; i < controlsScripts.Length; i++)
        {
            playersTransforms[i] = controlsScripts[i].transform;
        }
    }

    /// <summary>
    /// Replaces only player 2. This relies on Initialize having allocated playersTransforms
    /// earlier.
    /// </summary>
    private void OpponentAdded(ControlsScript ctrlScript)
    {
        controlsScripts[1] = ufe.GetPlayer2ControlsScript();
        playersTransforms[1] = controlsScripts[1].transform;
    } 

    /// <summary>
    /// Unity's object-to-bool conversion skips references that were never set or are already
    /// destroyed.
    /// </summary>
    void OnDestroy ()
    {
        if (hostInterventionManager) 
        {
            hostInterventionManager.OnSetup -= OnSetup;
        }

        if (hostInterventionScript)
        { 
            hostInterventionScript.OnWarning -= OnWarning;
        }

        if (ufe)
        {
            ufe.OnRoundBegins -= Initialize;
			ufe.OnOpponentAdded -= OpponentAdded;
            ufe.OnFigherDie -= OnFighterDie;
        }
    }



    /// <summary>
    /// Hides every active icon, then deactivates this object, so Update stops moving the host.
    /// </summary>
    void OnFighterDie (GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        for (int i = 0; i < tweens.Length; i++)
        {
            if (tweens[i].activeSelf)
            {
                tweens[i].SetActive(false);
            }
        }

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Slot i is the world position tweens[i] has at setup time. childPositions[i] is the local x
    /// of that tween's TweenPosition child, later copied into the start of whichever icon lands in
    /// slot i. This must run before any ExecuteTween, which reads these arrays.
    /// </summary>
    void OnSetup (HostInterventionScript _hostInterventionScript)
    {
        hostInterventionScript = _hostInterventionScript;
        hostInterventionScript.OnWarning += OnWarning;

        iconPositions = new Transform[tweens.Length];
        iconSlotPositions = new Vector3[tweens.Length];
        tweenPositions = new TweenPosition[tweens.Length];
        childPositions = new float[tweens.Length];

        for (int i = 0; i < tweens.Length; i++)
        {
            iconPositions[i] = tweens[i].transform;
            iconSlotPositions[i] = tweens[i].transform.position;
            tweenPositions[i] = tweens[i].GetComponentInChildren<TweenPosition>();
            childPositions[i] = tweenPositions[i].gameObject.transform.localPosition.x;
        }
    }

    void OnWarning (HostInterventionType hostInterventionType)
    {
        if (cameraAnimator != null)
        {
            // The camera animator is switched on here and switched off again by UIFX or
            // CloseCameraFX.
            cameraAnimator.enabled = true;
        }
        else
        {
            Debug.LogError("Warning! Camera Animator not found in scene!");
        }

        actualInterventionType = hostInterventionType;

        // Deferred by method name, so the host appears showHostTime seconds after the warning.
        Invoke("ShowHost", showHostTime);
    }

    /// <summary>
    /// Sets the host's sprite and localized text for the stored type. Blind, and any type without a
    /// case, leave the previous sprite and text in place.
    /// </summary>
    void ShowHost()
    {
        hostObject.SetActive(true);

        // Scales once before the first Update so the host does not appear at its old size.
        ScaleHost();

        switch (actualInterventionType)
        {
//------------GUTS---------------
            case HostInterventionType.BoostGuts:
                interventionSprite.sprite = interventionSprites[0];
                interventionText.text = lang.UIGetRow(interventionBoost)._TEXT;
                break;
            case HostInterventionType.GutsFullBar:
                interventionSprite.sprite = interventionSprites[1];
                interventionText.text = lang.UIGetRow(interventionUnlimited)._TEXT;
                break;
 
 //------------HAZARDS------------
            case HostInterventionType.SpawnHazards:
                interventionSprite.sprite = interventionSprites[2];
                interventionText.text = lang.UIGetRow(interventionNewHazard)._TEXT;
                break;
            case HostInterventionType.RemoveHazards:
                interventionSprite.sprite = interventionSprites[3];
                interventionText.text = lang.UIGetRow(interventionHazardMix)._TEXT;
                break;
            case HostInterventionType.ChangeHazardSpeeds:
                interventionSprite.sprite = interventionSprites[4];
                interventionText.text = lang.UIGetRow(interventionHazardMix)._TEXT;
                break;
            case HostInterventionType.ChangeHazardSpawnTime:
                interventionSprite.sprite = interventionSprites[5];
                interventionText.text = lang.UIGetRow(interventionHazardMix)._TEXT;
                break;
            case HostInterventionType.ChangeHazardMovement:
                interventionSprite.sprite = interventionSprites[6];
                interventionText.text = lang.UIGetRow(interventionHazardMix)._TEXT;
                break;
            case HostInterventionType.Blind:
                break;
//------------OTHERS-----------
            case HostInterventionType.OneHitDismember:
                interventionSprite.sprite = interventionSprites[7];
                interventionText.text = lang.UIGetRow(interventionOneHit)._TEXT;
                break;
            case HostInterventionType.DeliberateDismember:
                interventionSprite.sprite = interventionSprites[8];
                interventionText.text = lang.UIGetRow(interventionOneHit)._TEXT;
                break;
            case HostInterventionType.DeactivateBlock:
                interventionSprite.sprite = interventionSprites[9];
                interventionText.text = lang.UIGetRow(interventionNoblock)._TEXT;
                break;
            case HostInterventionType.DeactivateJump:
                interventionSprite.sprite = interventionSprites[10];
                interventionText.text = lang.UIGetRow(interventionNoJump)._TEXT;
                break;
            case HostInterventionType.DeactivateHeal:
                interventionSprite.sprite = interventionSprites[11];
                interventionText.text = lang.UIGetRow(interventionNoheal)._TEXT;
                break;
            case HostInterventionType.DoubleDismember:
                interventionSprite.sprite = interventionSprites[12];
                interventionText.text = lang.UIGetRow(interventionDoubleD)._TEXT;
                break;

            default:
                break;
        }

        // The host stays on screen for showInterventionIcon seconds before TweenActivateD hides
        // it.
        Invoke("TweenActivateD", showInterventionIcon);
    }

    void CloseCameraFX()
    {
        if (cameraAnimator != null)
            cameraAnimator.enabled = false;
    }

    /// <summary>
    /// Fires "intervention_off", then disables the animator 2 seconds later, giving that animation
    /// time to run.
    /// </summary>
    void FadeCameraFX()
    {
        if (cameraAnimator != null)
        {
            cameraAnimator.SetTrigger("intervention_off");
            Invoke("CloseCameraFX", 2);
        }
    }

    /// <summary>
    /// Scale is the distance divided by the configured max distance, clamped to 0..1, times
    /// maxScale. With max distance 10, a gap of 8 and maxScale 1.5, the scale is 0.8 × 1.5 = 1.2,
    /// which is applied. A gap of 4 gives 0.9, which is not above minScale, so the previous scale
    /// stays.
    /// </summary>
    void ScaleHost()
    {
        float distance = Vector3.Distance(playersTransforms[0].transform.position, playersTransforms[1].transform.position);

        float distancePercentage = Mathf.Clamp01(distance / UFE.config.roundOptions.maxDistance);

        float scale = distancePercentage * maxScale;

        if (scale > minScale)
        {
            if (scale <= maxScale)
            {
                hostObject.transform.localScale = new Vector3(scale, scale, scale);
            }
        }
    }

    void Update ()
    {
        if (!hostObject.activeSelf)
            return;

        ScaleHost();

        // Only x follows the players' midpoint; the host keeps its own y and z.
        hostObject.transform.position = new Vector3((playersTransforms[0].transform.position.x + playersTransforms[1].transform.position.x) / 2, hostObject.transform.position.y, hostObject.transform.position.z);
    }

    /// <summary>
    /// For each handled type, sets an icon sprite or a dedicated animator trigger and the localized
    /// text, records the type, and fires "Go" on warningsAnimator. GutsFullBar and
    /// DeliberateDismember fire their own trigger instead of changing the icon sprite. Types
    /// without a case, such as ChangeHazardSpawnTime, change nothing.
    /// </summary>
    void UIFX ()
    {
        hostObject.SetActive(false);

        if (cameraAnimator != null)
        {
            cameraAnimator.enabled = false;
        }

        switch (actualInterventionType)
        {
//------------GUTS---------------
            case HostInterventionType.BoostGuts:
                interventionIcon.spriteName = "sprite_icon_speedUpGain";
                interventionText.text = lang.UIGetRow(interventionBoost)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.GutsFullBar:
                warningsAnimator.SetTrigger("GutsFullBar");
                interventionText.text = lang.UIGetRow(interventionUnlimited)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;

//------------HAZARDS------------
            case HostInterventionType.SpawnHazards:
                interventionIcon.spriteName = "sprite_icon_changeHazards";
                interventionText.text = lang.UIGetRow(interventionNewHazard)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.RemoveHazards:
                interventionIcon.spriteName = "sprite_icon_changeHazards";
                interventionText.text = lang.UIGetRow(interventionHazardMix)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.ChangeHazardSpeeds:
                interventionIcon.spriteName = "sprite_icon_changeHazards"; ;
                interventionText.text = lang.UIGetRow(interventionHazardMix)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.ChangeHazardMovement:
                interventionIcon.spriteName = "sprite_icon_changeHazards";
                interventionText.text = lang.UIGetRow(interventionHazardMix)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.Blind:
                interventionIcon.spriteName = "lightsOut";
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
//------------OTHERS-----------
            case HostInterventionType.OneHitDismember:
                interventionIcon.spriteName = "sprite_icon_oneHitDismember";
                interventionText.text = lang.UIGetRow(interventionOneHit)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.DeliberateDismember:
                warningsAnimator.SetTrigger("DeliberateDismember");
                interventionText.text = lang.UIGetRow(interventionOneHit)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.DeactivateBlock:
                interventionIcon.spriteName = "sprite_icon_noDefense";
                interventionText.text = lang.UIGetRow(interventionNoblock)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.DeactivateJump:
                interventionIcon.spriteName = "sprite_iconNoJump";
                interventionText.text = lang.UIGetRow(interventionNoJump)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.DeactivateHeal:
                interventionIcon.spriteName = "sprite_icon_noHeal";
                interventionText.text = lang.UIGetRow(interventionNoheal)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
            case HostInterventionType.DoubleDismember:
                interventionIcon.spriteName = "sprite_icon_doubleGuts";
                interventionText.text = lang.UIGetRow(interventionDoubleD)._TEXT;
                interventionType = actualInterventionType;
                warningsAnimator.SetTrigger("Go");
                break;
        }
    }

    /// <summary>
    /// Uses the stored type and the same index mapping as TweenActivate, after hiding the host and
    /// scheduling the camera fade 1.5 seconds later. Hazard types and Blind get no icon.
    /// </summary>
    public void TweenActivateD()
    {
        hostObject.SetActive(false);

        Invoke("FadeCameraFX", 1.5f);

        switch (actualInterventionType)
        {
            //------------GUTS---------------
            case HostInterventionType.BoostGuts:
                ExecuteTween(0);
                break;

            //------------HAZARDS------------
            case HostInterventionType.SpawnHazards:
                break;
            case HostInterventionType.RemoveHazards:
                break;
            case HostInterventionType.GutsFullBar:
                ExecuteTween(2);
                break;
            case HostInterventionType.ChangeHazardSpeeds:
                break;
            case HostInterventionType.ChangeHazardMovement:
                break;
            case HostInterventionType.Blind:
                break;
            //------------OTHERS-----------
            case HostInterventionType.OneHitDismember:

                ExecuteTween(1);

                break;
            case HostInterventionType.DeliberateDismember:

                ExecuteTween(3);

                break;
            case HostInterventionType.DeactivateBlock:

                ExecuteTween(4);

                break;
            case HostInterventionType.DeactivateJump:

                ExecuteTween(5);

                break;
            case HostInterventionType.DeactivateHeal:

                ExecuteTween(6);

                break;
            case HostInterventionType.DoubleDismember:

                ExecuteTween(7);

                break;
        }
    }

    /// <summary>
    /// Mapping: BoostGuts 0, OneHitDismember 1, GutsFullBar 2, DeliberateDismember 3,
    /// DeactivateBlock 4, DeactivateJump 5, DeactivateHeal 6, DoubleDismember 7. Unlike
    /// TweenActivateD, this neither hides the host nor fades the camera.
    /// </summary>
    public void TweenActivate(HostInterventionType hostInterventionType)
    {
        switch (hostInterventionType) 
        {
            //------------GUTS---------------
            case HostInterventionType.BoostGuts:
                ExecuteTween(0); 
                break;
  
            //------------HAZARDS------------
            case HostInterventionType.SpawnHazards:
                break;
            case HostInterventionType.RemoveHazards:
                break;
            case HostInterventionType.GutsFullBar:
                ExecuteTween(2); 
                break;
            case HostInterventionType.ChangeHazardSpeeds:
                break;
            case HostInterventionType.ChangeHazardMovement:
                break;
            case HostInterventionType.Blind:
                break;
            //------------OTHERS-----------
            case HostInterventionType.OneHitDismember:

                ExecuteTween(1);

                break;
            case HostInterventionType.DeliberateDismember:

                ExecuteTween(3);

                break;
            case HostInterventionType.DeactivateBlock:

                ExecuteTween(4);

                break;
            case HostInterventionType.DeactivateJump:

                ExecuteTween(5);

                break;
            case HostInterventionType.DeactivateHeal:

                ExecuteTween(6);

                break;
            case HostInterventionType.DoubleDismember:

                ExecuteTween(7);

                break;
        }
    }
    

    /// <summary>
    /// Tween index picks which icon animates; iconIndex picks the slot it lands in and grows with
    /// each call, so slots fill in arrival order. It is reset when a round begins, and calls
    /// beyond tweens.Length slots are skipped.
    /// </summary>
    void ExecuteTween (int index)
    {
        if (iconIndex >= iconSlotPositions.Length)
            return;
        tweens[index].transform.position = iconSlotPositions[iconIndex];
        // The start x comes from the slot, not from the icon. Example: BoostGuts first puts
        // tweens[0] at slot 0; DeactivateBlock next puts tweens[4] at slot 1, with from.x =
        // childPositions[1]. The existing from.y is kept and z is set to 0.
        tweenPositions[index].from = new Vector3(childPositions[iconIndex], tweenPositions[index].from.y, 0);
        iconIndex++;
        tweens[index].SetActive(true);
    }
}
