/*
 * Toggles an animator's Activated bool on a timer that runs only in UFE's fixed update after the
 * game begins. FlowControl hands over the UFE instance, and then game start and fixed update are
 * hooked. Game start loads both timers. Each fixed update steps the animator by the fixed delta
 * and counts down the timer matching the current state. Switching off also waits for
 * readyToChange, set by Ready and cleared by NotReady.
 */
using UnityEngine;

public class HazardAnimatorSupport : MonoBehaviour
{
    public Animator animator;
    public float timeDeactivated;
    public float timeActivated;
    private float timeDeactivatedTimer;
    private float timeActivatedTimer;
    private bool activated;
    private int a_Activated = Animator.StringToHash("Activated");
    private UFE ufe;
    private bool initialized;
    private bool readyToChange;
    private readonly string hazardVikingSoundID = "Play_hazard_viking_woosh";

    void Awake()
    {
        Singleton<FlowControl>.instance.OnUFEInitialize += OnUFEInitialize;
        // Disabled so the animator does not advance on its own; DoFixedUpdate steps it with
        // Time.fixedDeltaTime instead.
        this.animator.enabled = false;
    }

    void OnUFEInitialize(UFE _ufe)
    {
        this.ufe = _ufe;
        FrameLog.Log("HazardAnimatorSupport.OnUFEInitialize " + this);
        this.ufe.OnGameBegin += this.Initialize;
        this.ufe.OnFixedUpdate += this.DoFixedUpdate;
    }

    void OnDestroy()
    {
        if (Singleton<FlowControl>.instance != null)
        {
            Singleton<FlowControl>.instance.OnUFEInitialize -= this.OnUFEInitialize;
        }
        if (ufe)
        {
            this.ufe.OnGameBegin -= this.Initialize;
            this.ufe.OnFixedUpdate -= this.DoFixedUpdate;
        }
    }

    private void Initialize(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        timeDeactivatedTimer = timeDeactivated;
        timeActivatedTimer = timeActivated;
        initialized = true;
    }

    private void DoFixedUpdate()
    {
        if (initialized)
        {
            animator.Update(Time.fixedDeltaTime);
            if (activated)
            {
                RunTimer(ref timeActivatedTimer);
            }
            else
            {
                RunTimer(ref timeDeactivatedTimer);
            }
        }
    }

    /// <summary>
    /// Counts the given timer down and flips state once it reaches zero or below. Turning on is
    /// immediate and reloads the inactive timer. Turning off waits for readyToChange and reloads
    /// the active timer. With timeActivated 2 and a 0.02 s step, about 100 ticks pass before the
    /// switch.
    /// </summary>
    private void RunTimer(ref float timer)
    {
        if (timer > 0)
        {
            timer -= Time.fixedDeltaTime;
        }
        else if (activated)
        {
            if (readyToChange)
            {
                activated = false;
                readyToChange = false;
                timeActivatedTimer = timeActivated;
                animator.SetBool(a_Activated, activated);
            }
        }
        else if (!activated)
        {
            activated = true;
            timeDeactivatedTimer = timeDeactivated;
            animator.SetBool(a_Activated, activated);
        }
    }

    private void Ready()
    {
        readyToChange = true;
    }

    private void NotReady()
    {
        readyToChange = false;
    }

    private void PlayAudioFX()
    {
        if (initialized)
        {
            // The Wwise event is posted only after the game has begun.
            AkSoundEngine.PostEvent(hazardVikingSoundID, this.gameObject);
        }
    }
}
