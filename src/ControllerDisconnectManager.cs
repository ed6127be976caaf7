/*
 * Detects when local controllers drop, freezes time under a disconnect animator, then waits for
 * the controllers to return before resuming. Detection starts only after the main menu's
 * OnEnterScreen or UFE's OnGameBegin sets interruptable. It runs in FixedUpdate, and in Update
 * while UFE reports a pause. ReadyDisconnect decides whether both players must reconnect, then
 * InterruptGameplay stops time. Update then advances through player1Ready and player2Ready until
 * ResumeGameplay restores time and briefly disables moves. Clean-disconnect events in online games
 * toggle a separate animator.
 */
using UnityEngine;

public class ControllerDisconnectManager : MonoBehaviour {

    UFE ufe;
    GutsPlayerManager gutsPlayerManager;

    /// <summary>
    /// True from InterruptGameplay until ResumeGameplay. It blocks repeated detection and switches
    /// Update into its reconnection steps.
    /// </summary>
    bool disconnected;
    bool player1Ready;
    bool player2Ready;
    bool reconnectBoth;
    /// <summary>
    /// Set only by ReadyToBeInterrupted and GameBegin and never cleared here, so no disconnect is
    /// detected before one of those events fires.
    /// </summary>
    bool interruptable;

    [Header("References")]
    public Animator disconnectAnimator;
    public Animator disconnectOnlineAnimator;
    public MainMenuManager mainMenuManager;

    /// <summary>
    /// Set once player 2 has been seen. A local versus slot that never had a controller therefore
    /// cannot trigger a disconnect.
    /// </summary>
    bool player2Connected;

    /// <summary>
    /// True when Time.timeScale was already 0 as StopTime ran, so ResumeTime leaves that earlier
    /// freeze in place.
    /// </summary>
    bool timeAlreadyStopped;

    bool readyToReturn;
    float returnTime;
    /// <summary>
    /// In seconds of unscaled time. Update counts it down with unscaledDeltaTime because timeScale
    /// may still be 0.
    /// </summary>
    float returnTimeMax = .1f;

    bool resetReconnection;

    int a_Player1 = Animator.StringToHash("Player1");
    int a_Player2 = Animator.StringToHash("Player2");
    int a_Close = Animator.StringToHash("Close");

    private void Awake() {
        ufe = FindObjectOfType<UFE>();
        // FlowControl's singleton must exist by Awake, since gutsPlayerManager is used without
        // null checks here, in OnDestroy and in every update.
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;

        if (mainMenuManager != null) {
            mainMenuManager.OnEnterScreen += ReadyToBeInterrupted;
        }
        if (ufe != null) {
            // Only an initial value, because ReadyDisconnect recomputes reconnectBoth at each
            // disconnect.
            if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus) {
                reconnectBoth = true;
            }
            ufe.OnGameBegin += GameBegin;
        }

        gutsPlayerManager.OnDeviceCleanDisconnect += DeviceCleanDisconnect;
        gutsPlayerManager.OnDeviceCleanReconnect += DeviceCleanReconnect;
    }

    void OnDestroy() {
        if (mainMenuManager != null) {
            mainMenuManager.OnEnterScreen -= ReadyToBeInterrupted;
        }
        if (ufe != null) {
            ufe.OnGameBegin -= GameBegin;
        }

        gutsPlayerManager.OnDeviceCleanDisconnect -= DeviceCleanDisconnect;
        gutsPlayerManager.OnDeviceCleanReconnect -= DeviceCleanReconnect;
    }

    void FixedUpdate() {
        if (ufe != null && interruptable) {
            // The !disconnected check keeps a lasting absence from re-entering ReadyDisconnect on
            // every fixed step.
            if (!gutsPlayerManager.hasPlayer01 && !disconnected) {
                ReadyDisconnect(ufe.gameRunning);
            }

            if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus) {
                if (gutsPlayerManager.hasPlayer02) {
                    player2Connected = true;
                }
                if (!gutsPlayerManager.hasPlayer02 && !disconnected && player2Connected) {
                    // Cleared before disconnecting, so one loss of player 2 triggers once and
                    // needs player 2 to be seen again to re-arm.
                    player2Connected = false;
                    ReadyDisconnect(ufe.gameRunning);
                }
            }
        } else if (interruptable) {
            if (!gutsPlayerManager.hasPlayer01 && !disconnected) {
                ReadyDisconnect(false);
            }

            if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus) {
                if (gutsPlayerManager.hasPlayer02) {
                    player2Connected = true;
                }
                if (gutsPlayerManager.players.Count == 2 && !gutsPlayerManager.hasPlayer02 && !disconnected && player2Connected) {
                    player2Connected = false;
                    ReadyDisconnect(false);
                }
            }
        }
    }

    void Update() {
        // Trace with reconnectBoth true: player 1 returns, so player1Ready is set and the Player2
        // trigger shows; then both are present, so player2Ready is set and play resumes. With
        // reconnectBoth false, player 1 returning resumes at once. Losing a player already marked
        // ready resets both flags and shows the Player1 trigger again.
        if (disconnected) {
            if (gutsPlayerManager.hasPlayer01 && !player1Ready) {
                player1Ready = true;
                if (reconnectBoth) {
                    print("Triggering Player 2 Animation");
                    TriggerAnimation(a_Player2);
                } else {
                    ResumeGameplay();
                    SetReadyToReturn(true);
                }
            } else if (gutsPlayerManager.hasPlayer01 && gutsPlayerManager.hasPlayer02 && !player2Ready) {
                player2Ready = true;
                ResumeGameplay();
                SetReadyToReturn(true);
            } else if ((reconnectBoth && !gutsPlayerManager.hasPlayer01 && player1Ready)
                || (!gutsPlayerManager.hasPlayer02 && player2Ready)) {
                player1Ready = false;
                player2Ready = false;
                TriggerAnimation(a_Player1);
                print("Triggering Player 1 Animation");
            }
        } else if (ufe != null && interruptable && ufe.isPaused()) {
            if (!gutsPlayerManager.hasPlayer01 && !disconnected) {

                ReadyDisconnect(ufe.gameRunning);
            }

            if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus) {
                if (gutsPlayerManager.hasPlayer02) {
                    player2Connected = true;
                }
                if (!gutsPlayerManager.hasPlayer02 && !disconnected && player2Connected) {
                    player2Connected = false;
                    ReadyDisconnect(ufe.gameRunning);
                }
            }
        }

        if (readyToReturn) {
            // At 60 frames per second, 0.1 seconds lasts about six frames before moves are enabled
            // again.
            if (returnTime > 0) {
                returnTime -= Time.unscaledDeltaTime;
            } else {
                SetReadyToReturn(false);
            }
        }
    }

    /// <summary>
    /// Either call resets returnTime to the full delay. True disables moves on both control
    /// scripts, and false enables them again.
    /// </summary>
    void SetReadyToReturn(bool value) {
        readyToReturn = value;
        returnTime = returnTimeMax;
        if (ufe != null) {
            ufe.GetPlayer1ControlsScript().movesDisabled = value;
            ufe.GetPlayer2ControlsScript().movesDisabled = value;
        }
    }

    void ReadyToBeInterrupted(int navigationIndex) {
        interruptable = true;
    }

    void GameBegin(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage) {
        interruptable = true;
    }

    void ReadyDisconnect(bool gameplay) {
        // In local versus, only a menu with two players (no UFE) needs player 1 alone. A match, or
        // a menu with fewer players, waits for both.
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus) {
            if (gutsPlayerManager.players.Count == 2 && ufe == null) {
                reconnectBoth = false;
            } else {
                reconnectBoth = true;
            }
        } else {
            reconnectBoth = false;
        }
        // Gameplay is true only when UFE exists and its game is running, so ufe is not null here.
        if (gameplay) {
            // Stops the player from moving when disconnects
            ufe.GetController(1).ready = false;
            ufe.GetController(2).ready = false;
        }
        InterruptGameplay();
    }

    void InterruptGameplay() {
        print("Stopping");
        StopTime();

        if (disconnectAnimator != null) {
            disconnectAnimator.gameObject.SetActive(true);
        }
        TriggerAnimation(a_Player1);
        print("Triggering Player 1 Animation");
        disconnected = true;
    }

    void ResumeGameplay() {
        print("Resuming");

        if (disconnectAnimator != null) {
            disconnectAnimator.gameObject.SetActive(false);
        }
        TriggerAnimation(a_Close);

        // Controllers are reassigned and readied only during a running match, which undoes the
        // ready = false set in ReadyDisconnect.
        if (ufe != null && ufe.gameRunning) {
            ufe.AssignControllers();
            ufe.GetController(1).ready = true;
            ufe.GetController(2).ready = true;
        }
        player1Ready = false;
        player2Ready = false;
        ResumeTime();
        disconnected = false;
    }

    void StopTime() {
        if (Time.timeScale != 0) {
            Time.timeScale = 0;
            // Turned back on by ResumeTime, but only when this method was the one that froze time.
            Singleton<FlowControl>.instance.inControlManager.useFixedUpdate = false;
            timeAlreadyStopped = false;
        } else {
            timeAlreadyStopped = true;
        }
    }

    void ResumeTime() {
        if (Time.timeScale != 1 && !timeAlreadyStopped) {
            Time.timeScale = 1;
            Singleton<FlowControl>.instance.inControlManager.useFixedUpdate = true;
        }
    }

    void TriggerAnimation(int trigger) {
        if (disconnectAnimator != null) {
            disconnectAnimator.SetTrigger(trigger);
        }
    }

    void DeviceCleanDisconnect(int _playerNum) {
        // The player number is ignored. Only online game types react, and only the online animator
        // is used.
        if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online) {
            if (disconnectOnlineAnimator != null) {
                disconnectOnlineAnimator.gameObject.SetActive(true);
                disconnectOnlineAnimator.SetTrigger(a_Player1);
            }
        }
    }

    void DeviceCleanReconnect(int _playerNum) {
        if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online) {
            if (disconnectOnlineAnimator != null) {
                disconnectOnlineAnimator.gameObject.SetActive(false);
            }
        }
    }

}
