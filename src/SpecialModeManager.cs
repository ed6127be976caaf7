/*
 * Applies the special game mode chosen in FlowControl to a fight. When the engine initialises, the
 * manager hooks round start, guts moves and the engine's fixed update. With no special mode it
 * deactivates its own GameObject. Round start caches both players' ControlsScripts and sets
 * initialized, which gates the per-tick work in DoFixedUpdate. One-hit dismember sets an engine
 * flag and refills both players' U points every tick. Full chaos runs two countdowns per player:
 * one refills the guts gauge when it expires, and a guts move restarts it; the other adds a U
 * point each time it cycles.
 */
using UnityEngine;

public class SpecialModeManager : MonoBehaviour
{
    private UFE ufe;

    private bool initialized;

    private ControlsScript[] controlsScripts = new ControlsScript[2];

    /// <summary>
    /// Per-player countdowns in seconds, where index 0 is player 1 and index 1 is player 2. They
    /// are only read in full chaos, and each engine tick reduces them by Time.fixedDeltaTime.
    /// </summary>
    private float[] gutsFillTimer = new float[2];
    private float[] uPointFillTimer = new float[2];

    void Awake()
    {
        // Events do not replay, so the manager must exist before FlowControl raises
        // OnUFEInitialize, or none of the handlers below is ever attached.
        FlowControl.instance.OnUFEInitialize += new FlowControl.UFEInitializeHandler(OnUFEInitialize);
    }

    void OnUFEInitialize(UFE _ufe)
    {
        ufe = _ufe;
        ufe.OnRoundBegins += new UFE.IntHandler(InitializeManager);
        ufe.OnGutsMove += new UFE.MoveHandler(ResetFillGutsTimer);
        ufe.OnFixedUpdate += new UFE.DoAllUpdate(DoFixedUpdate);

        switch (FlowControl.instance.specialMode)
        {
            case SpecialModes.None:
                gameObject.SetActive(false);
                break;
            case SpecialModes.OneHitDismember:
                InitializeOneHitDismember();
                break;
            case SpecialModes.FullChaos:
                InitializeFullChaos();
                break;
            default:
                break;
        }
    }

    void DoFixedUpdate()
    {
        if (initialized)
        {
            switch (FlowControl.instance.specialMode)
            {
                case SpecialModes.None:
                    break;
                case SpecialModes.OneHitDismember:
                    UpdateOneHitDismember();
                    break;
                case SpecialModes.FullChaos:
                    UpdateFullChaos();
                    break;
                default:
                    break;
            }
        }
    }

    void OnDestroy()
    {
        if (FlowControl.instance != null)
        {
            // Unsubscribing with a fresh delegate works because delegates compare equal by target
            // and method.
            FlowControl.instance.OnUFEInitialize -= new FlowControl.UFEInitializeHandler(OnUFEInitialize);
        }

        // All three engine events are unsubscribed here.
        if (ufe != null)
        {
            ufe.OnRoundBegins -= new UFE.IntHandler(InitializeManager);
            ufe.OnGutsMove -= new UFE.MoveHandler(ResetFillGutsTimer);
            ufe.OnFixedUpdate -= new UFE.DoAllUpdate(DoFixedUpdate);
        }
    }

    void InitializeManager(int newInt)
    {
        // Engine player numbers start at 1, while the array starts at 0.
        controlsScripts[0] = ufe.GetControlsScript(1);
        controlsScripts[1] = ufe.GetControlsScript(2);

        initialized = true;
    }

    void InitializeOneHitDismember()
    {
        ufe.oneHitDismember = true;
    }

    void InitializeFullChaos()
    {
        ResetAllFillGutsTimer();
        ResetAllAddUPointTimer();
    }

    void UpdateOneHitDismember()
    {
        CheckFillUPoint(controlsScripts[0]);
        CheckFillUPoint(controlsScripts[1]);
    }

    void UpdateFullChaos()
    {
        CountGutsFillTimer(0);
        CountGutsFillTimer(1);

        CountUPointFillTimer(0);
        CountUPointFillTimer(1);
    }

    void CheckFillUPoint(ControlsScript ctrlScript)
    {
        ctrlScript.FillUPoint();
    }

    void CheckFillGutsBar(int _player)
    {
        if (controlsScripts[_player] == null)
        {
            return;
        }

        controlsScripts[_player].AddGauge(999);
    }

    void CheckAddUPoint(int _player)
    {
        if (controlsScripts[_player] == null)
        {
            return;
        }

        controlsScripts[_player].AddUPoint(1);
    }

    void CheckAddUPointInvoke()
    {
        if (controlsScripts[0] == null || controlsScripts[1] == null)
        {
            return;
        }

        controlsScripts[0].AddUPoint(1);
        controlsScripts[1].AddUPoint(1);
    }

    void CountGutsFillTimer(int _player)
    {
        // The guts timer fires once per cycle. With a fill time of 2 s and a 0.02 s step, it
        // counts down for about 100 steps. The first step at or below zero pins it to exactly 0
        // and fills the gauge. At 0 neither branch runs, so it stays idle until a guts move
        // restarts it.
        if (gutsFillTimer[_player] > 0f)
        {
            gutsFillTimer[_player] -= Time.fixedDeltaTime;
        }
        else if (gutsFillTimer[_player] != 0f)
        {
            gutsFillTimer[_player] = 0f;
            CheckFillGutsBar(_player);
        }
    }

    void CountUPointFillTimer(int _player)
    {
        // U points only accumulate while the player is below the slot count. When the countdown
        // expires it is reloaded from the config instead of parked at 0, so points keep arriving
        // at a steady interval until the slots are full.
        if (controlsScripts[_player].myInfo.currentUPoint < controlsScripts[_player].myInfo.uPointSlots)
        {
            if (uPointFillTimer[_player] > 0f)
            {
                uPointFillTimer[_player] -= Time.fixedDeltaTime;
            }
            else if (uPointFillTimer[_player] != 0f)
            {
                uPointFillTimer[_player] = ufe.UFE_Config.specialModeOptions.fullChaosUPointFillTime;
                CheckAddUPoint(_player);
            }
        }
    }

    void ResetFillGutsTimer(MoveInfo move, GutsCharacterInfo player)
    {
        // playerNum starts at 1, so player 2's guts move restarts the timer at index 1.
        gutsFillTimer[player.playerNum - 1] = ufe.UFE_Config.specialModeOptions.fullChaosGutsFillTime;
    }

    void ResetAllFillGutsTimer()
    {
        gutsFillTimer[0] = ufe.UFE_Config.specialModeOptions.fullChaosGutsFillTime;
        gutsFillTimer[1] = ufe.UFE_Config.specialModeOptions.fullChaosGutsFillTime;
    }

    void ResetAllAddUPointTimer()
    {
        uPointFillTimer[0] = ufe.UFE_Config.specialModeOptions.fullChaosUPointFillTime;
        uPointFillTimer[1] = ufe.UFE_Config.specialModeOptions.fullChaosUPointFillTime;
    }
}
