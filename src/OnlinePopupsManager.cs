/*
 * Shows a localized popup when matchmaking reports a problem with the opponent connection, then
 * waits for player one's A press to run the callback that came with the report and close the
 * popup. While no such popup is pending, it handles the exit prompt during online character and
 * stage selection: Cancel opens or closes the decision popup, and Confirm while it is open
 * disconnects. Input is polled each fixed step through the shared flags awaitingConfirmation and
 * showingExitPopup. The animator is enabled before each popup opens and disabled half a second
 * after an error popup closes.
 */
using UnityEngine;

public class OnlinePopupsManager : MonoBehaviour
{
    #region Variables

    [Header("Labels")]
    public UILabel labelTitle;

    public UILabel labelSubTitle;
    private LanguageManager lang;
    private Animator popupAnimator;
    /// <summary>
    /// Trigger names are hashed once, so each SetTrigger call uses an int instead of a string.
    /// </summary>
    private int a_OnlineOpen = Animator.StringToHash("OkOnlineOpen");
    private int a_OnlineClose = Animator.StringToHash("OkOnlineClose");
    private int a_DecisionOpen = Animator.StringToHash("DecisionOpen");
    private int a_DecisionClose = Animator.StringToHash("DecisionClose");
    /// <summary>
    /// Keys into the language table; the matching row's _TEXT becomes the popup title.
    /// </summary>
    private string s_lostConnectionWithOp = "popuperror1";
    private string s_connectionError = "popuperror2";
    private string s_tryAgain = "popuperror4";
    private string s_timeout = "popuperror8";
    private string s_sureExit = "popuperror6";
    private bool awaitingConfirmation = false;
    private GutsPlayerManager gutsPlayerManager;
    private System.Action currentAction;
    private GeneralManager gm;
    private bool showingExitPopup = false;

    #endregion Variables

    #region Initialize

    private void Start()
    {
        popupAnimator = GetComponent<Animator>();
        lang = new LanguageManager();
        // Only players[0] from this manager is read for popup input.
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
        if (MatchmakingController.Instance != null)
        {
            MatchmakingController.Instance.OnOpponentDisconnected += OnOnlinePopup;
            MatchmakingController.Instance.OnOpponentIsAlive += OnOpponentAlive;
        }

        gm = FindObjectOfType<GeneralManager>();
    }

    private void OnDestroy()
    {
        if (MatchmakingController.Instance != null)
        {
            MatchmakingController.Instance.OnOpponentDisconnected -= OnOnlinePopup;
            MatchmakingController.Instance.OnOpponentIsAlive -= OnOpponentAlive;
        }
    }

    #endregion Initialize

    #region Receivers

    private void FixedUpdate()
    {
        CheckConfirmation();
    }

    private void CheckConfirmation()
    {
        if (awaitingConfirmation)
        {
            // A pending error popup takes priority, so an open exit prompt is closed. The flag is
            // cleared there, so the close trigger fires only once.
            if (showingExitPopup)
            {
                HideExitPopup();
            }
            // Only player one's A button confirms. With no players, the popup stays open until
            // OnOpponentAlive closes it.
            if (gutsPlayerManager.players.Count > 0 && gutsPlayerManager.players[0].Actions.ActionA.WasPressed)
            {
                // The callback runs before the popup closes, and awaitingConfirmation is cleared
                // so it runs only once.
                currentAction();

                awaitingConfirmation = false;
                popupAnimator.SetTrigger(a_OnlineClose);
                // The animator stays enabled for half a second while the close trigger plays, and
                // then DeactivateAnimator turns it off.
                Invoke("DeactivateAnimator", 0.5f);
            }
        }
        else
        {
            if (gm != null)
            {
                CheckExitOnline();
            }
        }
    }

    private void CheckExitOnline()
    {
        if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online)
        {
            // Exit handling only works in online mode while character or stage selection is
            // active.
            if (gm.charSelectMgr.isActiveAndEnabled || gm.stageSelectMgr.isActiveAndEnabled)
            {
                if (gm.charSelectMgr.isActiveAndEnabled && MatchmakingController.Instance != null)
                {
                    // Once the local side has readied up in character select (P2 for a client, P1
                    // for a host), Cancel and Confirm are ignored here.
                    if (MatchmakingController.Instance.isClient && gm.charSelectMgr.isReadyP2)
                    {
                        return;
                    }
                    else if (!MatchmakingController.Instance.isClient && gm.charSelectMgr.isReadyP1)
                    {
                        return;
                    }
                }

                if (gutsPlayerManager.players.Count >= 1)
                {
                    if (gutsPlayerManager.players[0].Actions.Cancel.WasPressed)
                    {
                        if (!showingExitPopup)
                        {
                            ShowExitPopup();
                        }
                        else
                        {
                            HideExitPopup();
                        }
                    }
                    else if (gutsPlayerManager.players[0].Actions.Confirm.WasPressed)
                    {
                        // Confirm only has an effect while the exit prompt is open.
                        if (showingExitPopup)
                        {
                            if (MatchmakingController.Instance != null)
                            {
                                MatchmakingController.Instance.Disconnect(true);
                            }
                        }
                    }
                }
            }
        }
    }

    #endregion Receivers

    #region Methods

    private void ShowExitPopup()
    {
        showingExitPopup = true;
        //Make sure the animator is active.
        popupAnimator.enabled = true;
        labelTitle.text = lang.UIGetRow(s_sureExit)._TEXT;
        popupAnimator.SetTrigger(a_DecisionOpen);
    }

    private void HideExitPopup()
    {
        showingExitPopup = false;

        popupAnimator.SetTrigger(a_DecisionClose);
    }

    /// <summary>
    /// If the opponent turns out to be alive while an error popup is waiting, it closes without
    /// running currentAction.
    /// </summary>
    private void OnOpponentAlive()
    {
        if (awaitingConfirmation)
        {
            awaitingConfirmation = false;
            popupAnimator.SetTrigger(a_OnlineClose);
            Invoke("DeactivateAnimator", 0.5f);
        }
    }

    private void OnOnlinePopup(OpponentDisconnectReason reason, System.Action confirmCallback)
    {
        // While the end-game screen has its exit option selected, the report is ignored: no popup
        // opens and currentAction is not replaced.
        EndGameManager egm = FindObjectOfType<EndGameManager>();
        if (egm && egm.isExitSelected())
            return;

        currentAction = confirmCallback;

        // Only Disconnected and Timedout get their own text. None, Desync, UnknownError and any
        // other value all show the general connection error.
        switch (reason)
        {
            case OpponentDisconnectReason.None:
                {
                    OnConnectionError();
                }
                break;

            case OpponentDisconnectReason.Disconnected:
                {
                    OnOpponentDisconnect();
                }
                break;

            case OpponentDisconnectReason.Timedout:
                {
                    OnTimeout();
                }
                break;

            case OpponentDisconnectReason.Desync:
                {
                    OnConnectionError();
                }
                break;

            case OpponentDisconnectReason.UnknownError:
                {
                    OnConnectionError();
                }
                break;

            default:
                {
                    OnConnectionError();
                }
                break;
        }

        // Set after the popup opens, so CheckConfirmation starts polling for A on the next fixed
        // step.
        awaitingConfirmation = true;
    }

    private void OnOpponentDisconnect()
    {
        //Make sure the animator is active.
        popupAnimator.enabled = true;

        labelTitle.text = lang.UIGetRow(s_lostConnectionWithOp)._TEXT;

        popupAnimator.SetTrigger(a_OnlineOpen);
    }

    private void OnConnectionError()
    {
        //Make sure the animator is active.
        popupAnimator.enabled = true;

        labelTitle.text = lang.UIGetRow(s_connectionError)._TEXT;

        popupAnimator.SetTrigger(a_OnlineOpen);
    }

    private void OnTimeout()
    {
        //Make sure the animator is active.
        popupAnimator.enabled = true;

        labelTitle.text = lang.UIGetRow(s_timeout)._TEXT;

        popupAnimator.SetTrigger(a_OnlineOpen);
    }

    private void DeactivateAnimator()
    {
        popupAnimator.enabled = false;
    }

    #endregion Methods
}
