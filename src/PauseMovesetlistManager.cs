/*
 * Drives the move-list page of the pause menu: it listens to the pause manager, reads the pausing
 * player's combat stance and character data, and fills a scrolling grid with one prefab entry per
 * move or combo for the selected tab. Stance is modeled as four limb flags: SetLimbs turns a
 * stance into flags and BoolToStance turns flags back, so holding Left and pressing a bumper or
 * trigger toggles one limb and maps the result to a new stance. Each change of tab or stance stops
 * running coroutines and restarts PopulateItens. PopulateItens clears the grid, waits, builds the
 * entries, then after further real-time waits repositions the items and resets the scroll slider.
 * The events raised here let other views follow tab, screen and limb changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PauseMovesetlistManager : MonoBehaviour
{
    /// <summary>
    /// Kinds of list the page can show; which tabs appear and their order come from tabList, not
    /// from this declaration.
    /// </summary>
    public enum MoveSetTab
    {
        GutsMove,
        Special,
        Combo,
        Upoint,
        Basic
    }

    /// <summary>
    /// Raised with the new tab index and its tab whenever the list is rebuilt for a tab change or
    /// on selecting the move list menu entry.
    /// </summary>
    public delegate void MoveSetlistTabEvents(int _index, MoveSetTab _tab);
    public event MoveSetlistTabEvents OnTabChange;

    /// <summary>
    /// OnEnterScreen and OnExitScreen carry the value of tabIndex at the moment the page is entered
    /// or left with ActionB.
    /// </summary>
    public delegate void MoveSetlistEvents(int _index);
    public event MoveSetlistEvents OnEnterScreen;
    public event MoveSetlistEvents OnExitScreen;
    
    /// <summary>
    /// Raised per limb with whether that limb is present; _isIntro is true for the four calls made
    /// when the pause opens and false for a single toggled limb.
    /// </summary>
    public delegate void ChangePuppetStance(bool _isHeal, Limbs _limbs, bool _isIntro);
    public event ChangePuppetStance OnChangeStance;

    /// <summary>
    /// Tab order used for bumper navigation; tabIndex indexes into it, so it needs at least one
    /// entry.
    /// </summary>
    public MoveSetTab[] tabList;
    /// <summary>
    /// Instantiated once per listed move or combo under the grid.
    /// </summary>
    public GameObject prefabMove;
    public UIGrid grid;
    public UIScrollView scrollView;
    public UISlider slider;

    /// <summary>
    /// PopulateItens switches between these two containers depending on the tab.
    /// </summary>
    public GameObject upointsContainer;
    public GameObject movesContainer;

    /// <summary>
    /// Zero-based player index from the pause event; it is used directly for
    /// gutsPlayerManager.players and plus one for the UFE lookups.
    /// </summary>
    private int controllerID;
    /// <summary>
    /// Kept across pause openings, so the page reopens on the last tab used.
    /// </summary>
    private int tabIndex;
    private GutsCharacterInfo character;
    private PauseManager pausemanager;
    private GutsPlayerManager gutsPlayerManager;
    private UFE ufe;

    /// <summary>
    /// Stance whose moves are listed; the four flags below mirror it through SetLimbs.
    /// </summary>
    private CombatStances currentStance;
    private bool hasRightLeg;
    private bool hasLeftLeg;
    private bool hasRightArm;
    private bool hasLeftArm;

    /// <summary>
    /// Entries currently spawned into the grid; ResetTransform destroys each one and empties the
    /// list before every rebuild.
    /// </summary>
    private List<UI_PauseMovesetlistItem> itens = new List<UI_PauseMovesetlistItem>();

    /// <summary>
    /// Each Fire helper skips raising when no handler is attached, so having no listeners is
    /// allowed.
    /// </summary>
    void FireOnChangeStance(bool _isHeal, Limbs _limbs, bool _isIntro)
    {
        if (OnChangeStance != null) { OnChangeStance(_isHeal, _limbs, _isIntro); }
    }

    void FireOnTabChange(int _index, MoveSetTab _tab)
    {
        if (OnTabChange != null) { OnTabChange(_index, _tab); }
    }

    void FireOnEnterScreen(int _index)
    {
        if (OnEnterScreen != null) { OnEnterScreen(_index); }
    }

    void FireOnExitScreen(int _index)
    {
        if (OnExitScreen != null) { OnExitScreen(_index); }
    }

    void Start()
    {
        // Looks up scene singletons once; FindObjectOfType returns null when none exists, and the
        // subscriptions below would then throw.
        pausemanager = FindObjectOfType<PauseManager>();
        gutsPlayerManager = FindObjectOfType<GutsPlayerManager>();
        ufe = FindObjectOfType<UFE>();

        // Handlers are removed again in OnDestroy, so the pause manager does not call into this
        // object after it is destroyed.
        pausemanager.OnEnterScreen += OnPauseEnter;
        pausemanager.OnMoveSetEnter += Pausemanager_OnMoveSetEnter;
        pausemanager.OnSelectButton += Pausemanager_OnSelectButton;
    }
    

    void Pausemanager_OnSelectButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        // Only the MoveList entry reacts: it shows the last used tab and builds its list for the
        // stance read in OnPauseEnter. Unlike tab and stance switches, no StopAllCoroutines runs
        // first.
        if(pausemanager.menuItems[_menuNavigationIndex].itemType == MenuSelectables.MoveList)
        {
            FireOnTabChange(tabIndex, tabList[tabIndex]);
            StartCoroutine(PopulateItens(currentStance, tabList[tabIndex]));
        }
    }

    void OnDestroy()
    {
        pausemanager.OnSelectButton -= Pausemanager_OnSelectButton;
        pausemanager.OnEnterScreen -= OnPauseEnter;
        pausemanager.OnMoveSetEnter -= Pausemanager_OnMoveSetEnter;
    }

    void OnPauseEnter(int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
    {
        // UFE takes one-based player numbers, hence controllerID + 1; player 0 here reads controls
        // 1.
        controllerID = _player;
        currentStance = ufe.GetControlsScript(controllerID + 1).currentStance;
        // The flags must match currentStance before the intro events below report them.
        SetLimbs();

        character = ufe.GetPlayer(controllerID + 1);

        // Reports all four limbs with the intro flag, so listeners can set the full pose at once.
        FireOnChangeStance(hasRightLeg, Limbs.rightLeg, true);
        FireOnChangeStance(hasLeftArm, Limbs.leftArm, true);
        FireOnChangeStance(hasRightArm, Limbs.rightArm, true);
        FireOnChangeStance(hasLeftLeg, Limbs.leftLeg, true);
    }


    void Pausemanager_OnMoveSetEnter()
    {
        // Tells listeners which tab the page opens on.
        FireOnEnterScreen(tabIndex);
    }

    /// <summary>
    /// Gate for Navigate; while false, all input on this page, scrolling included, is ignored.
    /// </summary>
    bool _canNavigate = true;
    void Update()
    {
        // Input is read only while the pause manager is in the move list state.
        if (pausemanager.pauseState == PauseState.MoveList)
        {
            Navigate();
        }
    }

    IEnumerator ResetNavigate()
    {
        _canNavigate = false;
        yield return new WaitForSecondsRealtime(3.2f);
        _canNavigate = true;
    }

    void Navigate()
    {
        if(_canNavigate == false)
        {
            return;
        }

        // Holding Left turns the bumpers and triggers into limb toggles instead of tab switches;
        // each one flips a single flag, maps the result to a stance and reports that limb.
        // Example: with every limb present (Stance1), Left plus RightBumper passes rightArm false,
        // which gives Stance5.
        if (gutsPlayerManager.players[controllerID].Actions.Left.IsPressed)
        {
            if (gutsPlayerManager.players[controllerID].Actions.RightBumper.WasPressed)
            {
                SwitchStance(BoolToStance(hasLeftArm, hasLeftLeg, !hasRightArm, hasRightLeg));
                // SwitchStance has already run SetLimbs, so hasRightArm here is the new value.
                FireOnChangeStance(hasRightArm, Limbs.rightArm, false);
            }
            else if (gutsPlayerManager.players[controllerID].Actions.LeftBumper.WasPressed)
            {
                SwitchStance(BoolToStance(hasLeftArm, !hasLeftLeg, hasRightArm, hasRightLeg));
                FireOnChangeStance(hasLeftLeg, Limbs.leftLeg, false);
            }
            else if (gutsPlayerManager.players[controllerID].Actions.LeftTrigger.WasPressed)
            {
                SwitchStance(BoolToStance(!hasLeftArm, hasLeftLeg, hasRightArm, hasRightLeg));
                FireOnChangeStance(hasLeftArm, Limbs.leftArm, false);
            }
            else if (gutsPlayerManager.players[controllerID].Actions.RightTrigger.WasPressed)
            {
                SwitchStance(BoolToStance(hasLeftArm, hasLeftLeg, hasRightArm, !hasRightLeg));
                FireOnChangeStance(hasRightLeg, Limbs.rightLeg, false);
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.RightBumper.WasPressed)
        {
            // Tabs stop at both ends rather than wrapping around.
            if (tabIndex < tabList.Length - 1)
            {
                tabIndex++;
                FireOnTabChange(tabIndex, tabList[tabIndex]);
                // Stopping coroutines first cancels an earlier populate that is still waiting, and
                // its delayed reposition, so two lists are not built into the grid at once.
                StopAllCoroutines();
                StartCoroutine(PopulateItens(currentStance, tabList[tabIndex]));
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.LeftBumper.WasPressed)
        {
            if (tabIndex > 0)
            {
                tabIndex--;
                FireOnTabChange(tabIndex, tabList[tabIndex]);
                StopAllCoroutines();
                StartCoroutine(PopulateItens(currentStance, tabList[tabIndex]));
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.ActionB.WasPressed)
        {
            // Clears the list and leaves through the pause manager's back coroutine; that
            // coroutine is started on this component, so a later StopAllCoroutines here also stops
            // it.
            StopAllCoroutines();
            ResetTransform();
            StartCoroutine(pausemanager.MenuMiddleBack());
            FireOnExitScreen(tabIndex);
        }

        // Runs on every frame that passes the gate, whatever branch ran above, so triggers held
        // for limb toggles also scroll here.
        RightStickNavigate();
    }

    void SwitchStance(CombatStances _stance)
    {
        // The limb flags are refreshed before the rebuild, so the caller's following event reports
        // the new state.
        currentStance = _stance;
        SetLimbs();

        StopAllCoroutines();
        StartCoroutine(PopulateItens(currentStance, tabList[tabIndex]));
    }

    /// <summary>
    /// Maps the four presence flags to a stance, and the sixteen branches cover every combination,
    /// so the trailing return is never reached. The stance number minus one is the sum of 8 for a
    /// missing left arm, 4 for a missing right arm, 2 for a missing left leg and 1 for a missing
    /// right leg; for example, missing both legs gives 2+1=3, which is Stance4.
    /// </summary>
    CombatStances BoolToStance(bool _leftArm, bool _leftLeg, bool _rightArm, bool _rightLeg)
    {
        if (_leftArm && _leftLeg && _rightArm && _rightLeg)
        {
            return CombatStances.Stance1;
        }
        else if (_leftArm && _leftLeg && _rightArm && !_rightLeg)
        {
            return CombatStances.Stance2;
        }
        else if (_leftArm && !_leftLeg && _rightArm && _rightLeg)
        {
            return CombatStances.Stance3;
        }
        else if (_leftArm && !_leftLeg && _rightArm && !_rightLeg)
        {
            return CombatStances.Stance4;
        }
        else if (_leftArm && _leftLeg && !_rightArm && _rightLeg)
        {
            return CombatStances.Stance5;
        }
        else if (_leftArm && _leftLeg && !_rightArm && !_rightLeg)
        {
            return CombatStances.Stance6;
        }
        else if (_leftArm && !_leftLeg && !_rightArm && _rightLeg)
        {
            return CombatStances.Stance7;
        }
        else if (_leftArm && !_leftLeg && !_rightArm && !_rightLeg)
        {
            return CombatStances.Stance8;
        }
        else if (!_leftArm && _leftLeg && _rightArm && _rightLeg)
        {
            return CombatStances.Stance9;
        }
        else if (!_leftArm && _leftLeg && _rightArm && !_rightLeg)
        {
            return CombatStances.Stance10;
        }
        else if (!_leftArm && !_leftLeg && _rightArm && _rightLeg)
        {
            return CombatStances.Stance11;
        }
        else if (!_leftArm && !_leftLeg && _rightArm && !_rightLeg)
        {
            return CombatStances.Stance12;
        }
        else if (!_leftArm && _leftLeg && !_rightArm && _rightLeg)
        {
            return CombatStances.Stance13;
        }
        else if (!_leftArm && _leftLeg && !_rightArm && !_rightLeg)
        {
            return CombatStances.Stance14;
        }
        else if (!_leftArm && !_leftLeg && !_rightArm && _rightLeg)
        {
            return CombatStances.Stance15;
        }
        else if (!_leftArm && !_leftLeg && !_rightArm && !_rightLeg)
        {
            return CombatStances.Stance16;
        }

        return CombatStances.Stance1;
    }

    /// <summary>
    /// Inverse of BoolToStance for the sixteen stances; any other value counts as all limbs
    /// present, the same as Stance1.
    /// </summary>
    void SetLimbs()
    {
        switch (currentStance)
        {
            case CombatStances.Stance1:
                hasRightArm = true;
                hasLeftArm = true;
                hasRightLeg = true;
                hasLeftLeg = true;
                break;
            case CombatStances.Stance2:
                hasRightArm = true;
                hasLeftArm = true;
                hasRightLeg = false;
                hasLeftLeg = true;
                break;
            case CombatStances.Stance3:
                hasRightArm = true;
                hasLeftArm = true;
                hasRightLeg = true;
                hasLeftLeg = false;
                break;
            case CombatStances.Stance4:
                hasRightArm = true;
                hasLeftArm = true;
                hasRightLeg = false;
                hasLeftLeg = false;
                break;
            case CombatStances.Stance5:
                hasRightArm = false;
                hasLeftArm = true;
                hasRightLeg = true;
                hasLeftLeg = true;
                break;
            case CombatStances.Stance6:
                hasRightArm = false;
                hasLeftArm = true;
                hasRightLeg = false;
                hasLeftLeg = true;
                break;
            case CombatStances.Stance7:
                hasRightArm = false;
                hasLeftArm = true;
                hasRightLeg = true;
                hasLeftLeg = false;
                break;
            case CombatStances.Stance8:
                hasRightArm = false;
                hasLeftArm = true;
                hasRightLeg = false;
                hasLeftLeg = false;
                break;
            case CombatStances.Stance9:
                hasRightArm = true;
                hasLeftArm = false;
                hasRightLeg = true;
                hasLeftLeg = true;
                break;
            case CombatStances.Stance10:
                hasRightArm = true;
                hasLeftArm = false;
                hasRightLeg = false;
                hasLeftLeg = true;
                break;
            case CombatStances.Stance11:
                hasRightArm = true;
                hasLeftArm = false;
                hasRightLeg = true;
                hasLeftLeg = false;
                break;
            case CombatStances.Stance12:
                hasRightArm = true;
                hasLeftArm = false;
                hasRightLeg = false;
                hasLeftLeg = false;
                break;
            case CombatStances.Stance13:
                hasRightArm = false;
                hasLeftArm = false;
                hasRightLeg = true;
                hasLeftLeg = true;
                break;
            case CombatStances.Stance14:
                hasRightArm = false;
                hasLeftArm = false;
                hasRightLeg = false;
                hasLeftLeg = true;
                break;
            case CombatStances.Stance15:
                hasRightArm = false;
                hasLeftArm = false;
                hasRightLeg = true;
                hasLeftLeg = false;
                break;
            case CombatStances.Stance16:
                hasRightArm = false;
                hasLeftArm = false;
                hasRightLeg = false;
                hasLeftLeg = false;
                break;
            default:
                hasRightArm = true;
                hasLeftArm = true;
                hasRightLeg = true;
                hasLeftLeg = true;
                break;
        }
    }

    /// <summary>
    /// Checks inputs in a fixed priority and scrolls for the first match only; positive amounts are
    /// used only while the scrollbar value is above 0, negative ones only while it is below 1. The
    /// step scales with unscaled delta time, so it is independent of frame rate and time scale: a
    /// factor of 0.25 at 60 frames per second moves about 0.0042 per frame.
    /// </summary>
    void RightStickNavigate()
    {
        if (gutsPlayerManager.players[controllerID].Actions.LeftTrigger.IsPressed && scrollView.verticalScrollBar.value > 0)
        {
            scrollView.Scroll(scrollView.scrollWheelFactor * Time.unscaledDeltaTime);
        }
        else if (gutsPlayerManager.players[controllerID].Actions.RightTrigger.IsPressed && scrollView.verticalScrollBar.value < 1)
        {
            scrollView.Scroll(-scrollView.scrollWheelFactor * Time.unscaledDeltaTime);
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Up.IsPressed && scrollView.verticalScrollBar.value > 0)
        {
            scrollView.Scroll(scrollView.scrollWheelFactor * Time.unscaledDeltaTime);
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Down.IsPressed && scrollView.verticalScrollBar.value < 1)
        {
            scrollView.Scroll(-scrollView.scrollWheelFactor * Time.unscaledDeltaTime);
        }
        else if (gutsPlayerManager.players[controllerID].Actions.RightStickUp.Value > 0 && scrollView.verticalScrollBar.value > 0)
        {
            scrollView.Scroll(scrollView.scrollWheelFactor * Time.unscaledDeltaTime);
        }
        else if (gutsPlayerManager.players[controllerID].Actions.RightStickDown.Value > 0 && scrollView.verticalScrollBar.value < 1)
        {
            scrollView.Scroll(-scrollView.scrollWheelFactor * Time.unscaledDeltaTime);
        }
    }

    /// <summary>
    /// Puts the slider at 0, then after one real second sets it to 0.01, runs its onChange
    /// delegates explicitly and lays out the grid again.
    /// </summary>
    IEnumerator ResetScroll()
    {
        slider.value = 0;
        yield return new WaitForSecondsRealtime(1f);
        slider.value = 0.01f;
        EventDelegate.Execute(slider.onChange);
        grid.Reposition();
    }

    /// <summary>
    /// Runs one second after PopulateItens has built the entries; each item lays itself out before
    /// the scroll reset starts.
    /// </summary>
    void Reposition()
    {
        for (int a = 0; a < itens.Count; a++)
        {
            itens[a].Reposition();
        }

        StartCoroutine(ResetScroll());
    }

    /// <summary>
    /// Destroys every spawned entry and empties itens; on an empty list it does nothing.
    /// </summary>
    void ResetTransform()
    {
        for (int a = 0; a < itens.Count; a++)
        {
            itens[a].SelfDestroy();
        }

        itens.Clear();
    }

    /// <summary>
    /// Clears at once, then waits one real second before building; WaitForSecondsRealtime ignores
    /// time scale, so the waits still elapse when time scale is zero. From start to settled scroll
    /// this takes about three real seconds: this wait, the one in DelayRepositon, then the one in
    /// ResetScroll.
    /// </summary>
    IEnumerator PopulateItens(CombatStances _stance, MoveSetTab _type)
    {
        ResetTransform();

        yield return new WaitForSecondsRealtime(1f);

        // Combo entries come from per-character tables keyed by stance number rather than from the
        // move data.
        if (_type == MoveSetTab.Combo)
        {
            upointsContainer.SetActive(false);
            movesContainer.SetActive(true);

            SetCombo(StanceToNumber(_stance));
        }
        else if (_type == MoveSetTab.Upoint)
        {
            // The U-point tab only swaps containers and spawns no entries.
            upointsContainer.SetActive(true);
            movesContainer.SetActive(false);
        }
        else
        {
            // Other tabs walk the character's move sets, keep those for this stance and filter
            // each attack move by tab. Containers are switched only when at least one attack move
            // is visited, so a stance with none leaves them as they were.
            for (int a = 0; a < character.moves.Length; a++)
            {
                if (character.moves[a].combatStance == _stance)
                {
                    for (int j = 0; j < character.moves[a].attackMoves.Length; j++)
                    {
                        switch (_type)
                        {
                            case MoveSetTab.GutsMove:
                                upointsContainer.SetActive(false);
                                movesContainer.SetActive(true);
                                if (character.moves[a].attackMoves[j].gutsMove)
                                {
                                    SetCommand(a, j);
                                }
                                break;

                            case MoveSetTab.Special:
                                upointsContainer.SetActive(false);
                                movesContainer.SetActive(true);
                                // A move qualifies either by its name text or by its specialMove
                                // flag.
                                if (character.moves[a].attackMoves[j].moveName.Contains("SpecialMove") || character.moves[a].attackMoves[j].specialMove)
                                {
                                    SetCommand(a, j);
                                }
                                break;

                            case MoveSetTab.Basic:
                                upointsContainer.SetActive(false);
                                movesContainer.SetActive(true);
                                // Basic checks gutsMove and the name text but not the specialMove
                                // flag, so a move flagged special whose name lacks the text
                                // appears in both tabs.
                                if (!character.moves[a].attackMoves[j].gutsMove && !character.moves[a].attackMoves[j].moveName.Contains("SpecialMove"))
                                {
                                    SetCommand(a, j);
                                }
                                break;
                        }
                    }
                }
            }
        }

        // Runs even when nothing was added, so the scroll reset always follows a populate that
        // completes.
        StartCoroutine(DelayRepositon());
    }

    IEnumerator DelayRepositon()
    {
        yield return new WaitForSecondsRealtime(1f);
        Reposition();
    }

    /// <summary>
    /// Gives the one-based number used in table row keys: Stance1 is 1 through Stance16 is 16, and
    /// any other value gives 0.
    /// </summary>
    int StanceToNumber(CombatStances _stance)
    {
        int numba = 0;
        switch (_stance)
        {
            case CombatStances.Stance1:
                numba = 1;
                break;
            case CombatStances.Stance2:
                numba = 2;
                break;
            case CombatStances.Stance3:
                numba = 3;
                break;
            case CombatStances.Stance4:
                numba = 4;
                break;
            case CombatStances.Stance5:
                numba = 5;
                break;
            case CombatStances.Stance6:
                numba = 6;
                break;
            case CombatStances.Stance7:
                numba = 7;
                break;
            case CombatStances.Stance8:
                numba = 8;
                break;
            case CombatStances.Stance9:
                numba = 9;
                break;
            case CombatStances.Stance10:
                numba = 10;
                break;
            case CombatStances.Stance11:
                numba = 11;
                break;
            case CombatStances.Stance12:
                numba = 12;
                break;
            case CombatStances.Stance13:
                numba = 13;
                break;
            case CombatStances.Stance14:
                numba = 14;
                break;
            case CombatStances.Stance15:
                numba = 15;
                break;
            case CombatStances.Stance16:
                numba = 16;
                break;
            default:
                break;
        }
        return numba;
    }

    /// <summary>
    /// Reads the count from the row "stancemax_" plus the stance number, then builds one entry per
    /// row "combo_&lt;stance&gt;_&lt;n&gt;" for n from 1 to that count. Example: stance 4 with a
    /// count of 3 reads combo_4_1 to combo_4_3 and labels them Combo N#1 to Combo N#3.
    /// </summary>
    void SetCombo(int _stanceID)
    {
        string desc = string.Empty;
        int qt = 0;
        print("_stanceID " + _stanceID);

        // Each character has its own table type but the steps are identical; a character without a
        // case adds nothing. int.Parse throws if the count cell is not a whole number.
        switch (character.characterID)
        {
            case Characters.Jack:
                qt = int.Parse(Google2u.Jack.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    // The combo cell is split on commas and each token is turned into a display
                    // code; tokens keep any spaces, so " ActionX" would not match and would leave
                    // a null slot.
                    item.PopulateCombo(desc, ConvertCommands(Google2u.Jack.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;

            case Characters.Maromba:
                qt = int.Parse(Google2u.Maromba.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    item.PopulateCombo(desc, ConvertCommands(Google2u.Maromba.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;

            case Characters.Svet:
                qt = int.Parse(Google2u.Svet.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    item.PopulateCombo(desc, ConvertCommands(Google2u.Svet.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;

            case Characters.Miranda:
                qt = int.Parse(Google2u.Miranda.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    item.PopulateCombo(desc, ConvertCommands(Google2u.Miranda.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;

            case Characters.Risa:
                qt = int.Parse(Google2u.Risa.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    item.PopulateCombo(desc, ConvertCommands(Google2u.Risa.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;

            case Characters.Samuel:
                qt = int.Parse(Google2u.Samuel.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    item.PopulateCombo(desc, ConvertCommands(Google2u.Samuel.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;

            case Characters.Shao:
                qt = int.Parse(Google2u.Shao.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    item.PopulateCombo(desc, ConvertCommands(Google2u.Shao.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;

            case Characters.Ana:
                qt = int.Parse(Google2u.Anita.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    item.PopulateCombo(desc, ConvertCommands(Google2u.Anita.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;

            case Characters.DBJudge:
                qt = int.Parse(Google2u.DBJudge.Instance.GetRow("stancemax_" + _stanceID)._COMBO.ToString());

                for (int a = 1; a <= qt; a++)
                {
                    GameObject obj = Instantiate(prefabMove, grid.transform);
                    UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();

                    desc = "Combo N#" + a;

                    item.PopulateCombo(desc, ConvertCommands(Google2u.DBJudge.Instance.GetRow("combo_" + _stanceID + "_" + a)._COMBO.Split(new char[] { ',' })));

                    obj.transform.SetParent(grid.transform);
                    itens.Add(item);
                }
                break;
        }


    }

    /// <summary>
    /// Builds the display command list as sequence codes, a "+" separator, then execution codes.
    /// Example: a sequence of DPadDown, DPadRight with execution ActionX gives DPadDown, DPadRight,
    /// +, LP. The array reserves one slot for the separator, so with an empty sequence no separator
    /// is written and the last slot stays null.
    /// </summary>
    void SetCommand(int i, int j)
    {
        string[] commands = new string[character.moves[i].attackMoves[j].buttonSequence.Length + character.moves[i].attackMoves[j].buttonExecution.Length + 1];
        int c = 0;

        for (int b = 0; b < character.moves[i].attackMoves[j].buttonSequence.Length; b++)
        {
            commands[c] = ConvertCommands(character.moves[i].attackMoves[j].buttonSequence[b]);
            c++;
        }

        if (c > 0)
        {
            commands[c] = "+";
            c++;
        }

        for (int b = 0; b < character.moves[i].attackMoves[j].buttonExecution.Length; b++)
        {
            commands[c] = ConvertCommands(character.moves[i].attackMoves[j].buttonExecution[b]);
            c++;
        }

        GameObject obj = Instantiate(prefabMove, grid.transform);

        float xPush = 0;
        float yPush = 0;

        // Push comes from the last hit only, and only when the move has both applied forces and
        // hits; otherwise both values stay 0.
        if(character.moves[i].attackMoves[j].appliedForces.Length > 0 && character.moves[i].attackMoves[j].hits.Length > 0)
        {
            xPush = (character.moves[i].attackMoves[j].hits[character.moves[i].attackMoves[j].hits.Length - 1].pushForce.x);
            yPush = ( character.moves[i].attackMoves[j].hits[character.moves[i].attackMoves[j].hits.Length - 1].pushForce.y);
        }

        UI_PauseMovesetlistItem item = obj.GetComponent<UI_PauseMovesetlistItem>();
        // Frame counts are passed as absolute values, so a negative stored value displays as
        // positive; the hit count is the length of the hits array.
        item.Populate(
            character.moves[i].attackMoves[j].description,
            xPush,
            yPush,
            Mathf.Abs(character.moves[i].attackMoves[j].startUpFrames),
            Mathf.Abs(character.moves[i].attackMoves[j].activeFrames),
            Mathf.Abs(character.moves[i].attackMoves[j].recoveryFrames),
            commands
            , character.moves[i].attackMoves[j].hits.Length
        );

        obj.transform.SetParent(grid.transform);

        itens.Add(item);
    }

    /// <summary>
    /// Maps an input control to a display code: triggers and bumpers get codes with the G. prefix,
    /// face buttons get short codes and d-pad directions keep their names. Any other control yields
    /// an empty string.
    /// </summary>
    string ConvertCommands(InControl.InputControlType _command)
    {
        string type = string.Empty;
        switch (_command)
        {
            case InControl.InputControlType.DPadUp:
                type = "DPadUp";
                break;
            case InControl.InputControlType.DPadDown:
                type = "DPadDown";
                break;
            case InControl.InputControlType.DPadLeft:
                type = "DPadLeft";
                break;
            case InControl.InputControlType.DPadRight:
                type = "DPadRight";
                break;

            case InControl.InputControlType.LeftTrigger:
                type = "G.LP";
                break;

            case InControl.InputControlType.RightTrigger:
                type = "G.RP";
                break;

            case InControl.InputControlType.LeftBumper:
                type = "G.LK";
                break;

            case InControl.InputControlType.RightBumper:
                type = "G.RK";
                break;


            case InControl.InputControlType.ActionA:
                type = "LK";
                break;

            case InControl.InputControlType.ActionB:
                type = "RK";
                break;

            case InControl.InputControlType.ActionX:
                type = "LP";
                break;

            case InControl.InputControlType.ActionY:
                type = "RP";
                break;
        }

        return type;
    }

    /// <summary>
    /// String version used for table combos. Matching is exact and case-sensitive, and a token with
    /// no match leaves its slot null, so the result always has the same length as the input.
    /// </summary>
    string[] ConvertCommands(string[] _command)
    {
        string[] array = new string[_command.Length];

        for (int a = 0; a < _command.Length; a++)
        {
            if (_command[a].Equals("LeftTrigger"))
            {
                array[a] = "G.LP";

            }
            else if (_command[a].Equals("RightTrigger"))
            {
                array[a] = "G.RP";
            }
            else if (_command[a].Equals("LeftBumper"))
            {
                array[a] = "G.LK";
            }
            else if (_command[a].Equals("RightBumper"))
            {
                array[a] = "G.RK";
            }
            else if (_command[a].Equals("ActionA"))
            {
                array[a] = "LK";
            }
            else if (_command[a].Equals("ActionB"))
            {
                array[a] = "RK";
            }
            else if (_command[a].Equals("ActionX"))
            {
                array[a] = "LP";
            }
            else if (_command[a].Equals("ActionY"))
            {
                array[a] = "RP";
            }
             else if (_command[a].Equals("DPadRight"))
            {
                array[a] = "DPadRight";
            }
             else if (_command[a].Equals("DPadLeft"))
            {
                array[a] = "DPadLeft";
            }
             else if (_command[a].Equals("DPadDown"))
            {
                array[a] = "DPadDown";
            }
             else if (_command[a].Equals("DPadUp"))
            {
                array[a] = "DPadUp";
            }
        }
        
        return array;
    }
}
