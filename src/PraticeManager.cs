/*
 * Runs the practice page of the pause menu, where the user edits which limbs player 1 and player 2
 * keep and which behaviour the dummy uses. When the pause screen opens it maps each player's
 * current combat stance to four limb flags and keeps a copy of them as reference values. Update
 * reads the controller only while the pause state is Pratice, moves a row index through the menu,
 * toggles limb flags or steps through dummyStates, and raises events so listeners can redraw rows
 * and the puppet preview. On ActionB it sends both current and reference limb sets, and the dummy
 * behaviour, to listeners before leaving the page.
 */
using UnityEngine;

public class PraticeManager : MonoBehaviour
{
    private PauseManager pausemanager;
    private GutsPlayerManager gutsPlayerManager;
    private UFE ufe;
    public PraticeOptions[] praticeOptions;
    /// <summary>
    /// Option under the cursor, copied from praticeOptions[index] on each move; Left, Right,
    /// ActionA and UpdatePuppet branch on it.
    /// </summary>
    private PraticeOptions navigationState;
    public DummyStates[] dummyStates;
    /// <summary>
    /// Dummy behaviour the user has picked; Awake sets it to Stand, and Left or Right at
    /// DummySettings replaces it with dummyStates[indexDummy].
    /// </summary>
    private DummyStates actualDummyState;
    /// <summary>
    /// Controller that opened the pause screen, used as the index into gutsPlayerManager.players
    /// for all input reads.
    /// </summary>
    private int controllerID;
    /// <summary>
    /// Row under the cursor: 1 to 4 are player 2 limb rows, 5 to 8 player 1 limb rows, and 0, 9 and
    /// 10 are other rows; ChangeValues, GetInfo and GetLimb all key on this numbering.
    /// </summary>
    private int index;
    /// <summary>
    /// Position in dummyStates, kept between 0 and dummyStates.Length - 1 by the Left and Right
    /// handlers.
    /// </summary>
    private int indexDummy;

    //True values
    private bool p_hasRightLeg;
    /// <summary>
    /// Editable limb flags for player 1, filled by SetLimbs from that player's stance and flipped
    /// by ChangeValues.
    /// </summary>
    private bool p_hasLeftLeg;
    private bool p_hasRightArm;
    private bool p_hasLeftArm;

    /// <summary>
    /// Editable limb flags for player 2, filled and flipped the same way as the player 1 set.
    /// </summary>
    private bool d_hasRightLeg;
    private bool d_hasLeftLeg;
    private bool d_hasRightArm;
    private bool d_hasLeftArm;

    //Reference values
    private bool p_hasRightLegRef;
    /// <summary>
    /// Snapshot of the flags taken in Pausemanager_OnEnterScreen; nothing else in this class writes
    /// them, so listeners can compare edits against the state the page opened with.
    /// </summary>
    private bool p_hasLeftLegRef;
    private bool p_hasRightArmRef;
    private bool p_hasLeftArmRef;

    private bool d_hasRightLegRef;
    private bool d_hasLeftLegRef;
    private bool d_hasRightArmRef;
    private bool d_hasLeftArmRef;

    /// <summary>
    /// Stances read from UFE on entry; they are only passed to SetLimbs and to the compare events,
    /// never changed here.
    /// </summary>
    private CombatStances p_currentStance;
    private CombatStances d_currentStance;

    //EVENTS
    public delegate void ChangeDummyBehaviour(DummyStates _dummyStates);
    public delegate void ChangeDummyBehaviourUI(int _index, DummyStates _dummyStates);
    public delegate void ChangePuppet(Characters _char, string _charName, int _player);
    public delegate void ChangePuppetStance(bool _isHeal, Limbs _limbs);
    /// <summary>
    /// Carries the four edited flags, then the stance, then the four snapshot flags, all in right
    /// arm, left arm, right leg, left leg order.
    /// </summary>
    public delegate void CompareStances(bool hasRightArm, bool hasLeftArm, bool hasRightLeg, bool hasLeftLeg,
        CombatStances currentStance, bool hasRightArmRef, bool hasLeftArmRef, bool hasRightLegRef, bool hasLeftLegRef);
    public delegate void MenuEventHandler(int _index, bool _info);
    public delegate void MenuNavigateEventHandler(int _index);

    public event ChangePuppetStance OnChangeStance;
    /// <summary>
    /// Every Fire helper checks for subscribers first, because invoking an event with no handlers
    /// would throw.
    /// </summary>
    void FireOnChangeStance(bool _isHeal, Limbs _limbs)
    {
        if (OnChangeStance != null) OnChangeStance(_isHeal, _limbs);
    }

    public event MenuEventHandler OnChangeValue;
    void FireOnChangeValue(int _index, bool _info)
    {
        if (OnChangeValue != null) OnChangeValue(_index, _info);
    }

    public event ChangeDummyBehaviourUI OnChangeValueBehaviour;
    void FireOnChangeValueBehaviour(int _index, DummyStates _dummyStates)
    {
        if (OnChangeValueBehaviour != null) OnChangeValueBehaviour(_index, _dummyStates);
    }

    public event MenuNavigateEventHandler OnHover;
    void FireOnHover(int _index)
    {
        if (OnHover != null) OnHover(_index);
    }

    public event MenuNavigateEventHandler OnExitScreen;
    void FireOnExitScreen(int _index)
    {
        if (OnExitScreen != null) OnExitScreen(_index);
    }

    public event ChangeDummyBehaviour OnChangeDummyBehaviour;
    void FireChangeDummyBehaviour(DummyStates _dummyStates)
    {
        if (OnChangeDummyBehaviour != null) OnChangeDummyBehaviour(_dummyStates);
    }

    public event CompareStances OnCompareStancesPlayer;
    void FireOnCompareStancesPlayer(bool hasRightArm, bool hasLeftArm, bool hasRightLeg,
        bool hasLeftLeg, CombatStances currentStance, bool hasRightArmRef, bool hasLeftArmRef, bool hasRightLegRef, bool hasLeftLegRef)
    {
        if (OnCompareStancesPlayer != null) OnCompareStancesPlayer(hasRightArm, hasLeftArm, hasRightLeg,
        hasLeftLeg, currentStance, hasRightArmRef, hasLeftArmRef, hasRightLegRef, hasLeftLegRef);
    }

    public event CompareStances OnCompareStancesIA;
    void FireOnCompareStancesIA(bool hasRightArm, bool hasLeftArm, bool hasRightLeg,
        bool hasLeftLeg, CombatStances currentStance, bool hasRightArmRef, bool hasLeftArmRef, bool hasRightLegRef, bool hasLeftLegRef)
    {
        if (OnCompareStancesIA != null) OnCompareStancesIA(hasRightArm, hasLeftArm, hasRightLeg,
        hasLeftLeg, currentStance, hasRightArmRef, hasLeftArmRef, hasRightLegRef, hasLeftLegRef);
    }

    public event ChangePuppet OnChangePuppet;
    void FireOnChangePuppet(Characters _char, string _charName, int _player)
    {
        if (OnChangePuppet != null) OnChangePuppet(_char, _charName, _player);
    }

    /// <summary>
    /// Looks up the scene's PauseManager, GutsPlayerManager and UFE, so each must exist when this
    /// object wakes, then subscribes to the pause events that drive this page.
    /// </summary>
    void Awake()
    {
        pausemanager = FindObjectOfType<PauseManager>();
        gutsPlayerManager = FindObjectOfType<GutsPlayerManager>();
        ufe = FindObjectOfType<UFE>();
        //PauseManager events
        pausemanager.OnEnterScreen += Pausemanager_OnEnterScreen;
        pausemanager.OnSelectButton += Pausemanager_OnSelectButton;

        actualDummyState = DummyStates.Stand;
    }

    private void Pausemanager_OnSelectButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        // Reacts only when the chosen pause menu item is the practice entry; it puts the cursor on
        // row 9, redraws the puppet from the current navigationState and shows the dummy behaviour
        // on row 0.
        if (pausemanager.menuItems[_menuNavigationIndex].itemType == MenuSelectables.Pratice)
        {
            index = 9;
            FireOnHover(9);
            UpdatePuppet();

            FireOnChangeValueBehaviour(0, actualDummyState);
        }
    }

    private void Pausemanager_OnEnterScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
    {
        // Remembers which controller opened the pause screen, so MenuNavigate reads input only
        // from that player.
        controllerID = _player;
        p_currentStance = ufe.GetPlayer1().currentCombatStance;
        d_currentStance = ufe.GetPlayer2().currentCombatStance;

        // Flags are rebuilt from the live stances each time the pause screen opens, so edits from
        // a previous visit are overwritten before the reference copy is taken.
        SetLimbs(ref p_hasRightArm, ref p_hasLeftArm, ref p_hasRightLeg, ref p_hasLeftLeg, p_currentStance);
        SetLimbs(ref d_hasRightArm, ref d_hasLeftArm, ref d_hasRightLeg, ref d_hasLeftLeg, d_currentStance);

        //Get all values before training mode
        p_hasRightArmRef = p_hasRightArm;
        p_hasLeftArmRef = p_hasLeftArm;
        p_hasRightLegRef = p_hasRightLeg;
        p_hasLeftLegRef = p_hasLeftLeg;

        d_hasRightArmRef = d_hasRightArm;
        d_hasLeftArmRef = d_hasLeftArm;
        d_hasRightLegRef = d_hasRightLeg;
        d_hasLeftLegRef = d_hasLeftLeg;

        // ResetPlayer2 is not one of the dummy states tested in UpdatePuppet, so the next
        // UpdatePuppet shows player 1 unless navigation changes this first.
        navigationState = PraticeOptions.ResetPlayer2;

        FireOnChangeValueBehaviour(0, actualDummyState);

        LoadInfos();
    }

    /// <summary>
    /// Pushes every limb row, 1 through 8, to listeners so the menu shows the current flags; row 0
    /// is skipped because GetInfo has no value for it.
    /// </summary>
    private void LoadInfos()
    {
        FireOnChangeValue(1, GetInfo(1));
        FireOnChangeValue(2, GetInfo(2));
        FireOnChangeValue(3, GetInfo(3));
        FireOnChangeValue(4, GetInfo(4));
        FireOnChangeValue(5, GetInfo(5));
        FireOnChangeValue(6, GetInfo(6));
        FireOnChangeValue(7, GetInfo(7));
        FireOnChangeValue(8, GetInfo(8));
    }

    /// <summary>
    /// Flips the one flag tied to a row, using the same numbering as GetInfo; rows 0, 9, 10 and any
    /// other value change nothing.
    /// </summary>
    private void ChangeValues(int _index)
    {
        switch (_index)
        {
            case 0:
                break;
            case 5:
                p_hasLeftLeg = !p_hasLeftLeg;
                break;
            case 6:
                p_hasRightLeg = !p_hasRightLeg;
                break;
            case 7:
                p_hasLeftArm = !p_hasLeftArm;
                break;
            case 8:
                p_hasRightArm = !p_hasRightArm;
                break;
            case 1:
                d_hasLeftLeg = !d_hasLeftLeg;
                break;
            case 2:
                d_hasRightLeg = !d_hasRightLeg;
                break;
            case 3:
                d_hasLeftArm = !d_hasLeftArm;
                break;
            case 4:
                d_hasRightArm = !d_hasRightArm;
                break;
        }
    }

    /// <summary>
    /// Reads the flag tied to a row, for example 6 gives p_hasRightLeg and 3 gives d_hasLeftArm;
    /// rows without a flag fall through and return false.
    /// </summary>
    private bool GetInfo(int _index)
    {
        switch (_index)
        {
            case 0:
                break;
            case 5:
                return p_hasLeftLeg;
            case 6:
                return p_hasRightLeg;
            case 7:
                return p_hasLeftArm;
            case 8:
                return p_hasRightArm;
            case 1:
                return d_hasLeftLeg;
            case 2:
                return d_hasRightLeg;
            case 3:
                return d_hasLeftArm;
            case 4:
                return d_hasRightArm;
        }

        return false;
    }

    /// <summary>
    /// Maps a row to a limb by pairing each player 2 row with the player 1 row four higher, so 2
    /// and 6 both give rightLeg; any other row gives leftArm.
    /// </summary>
    private Limbs GetLimb(int _index)
    {
        if (_index == 1 || _index == 5) return Limbs.leftLeg;
        if (_index == 2 || _index == 6) return Limbs.rightLeg;
        if (_index == 3 || _index == 7) return Limbs.leftArm;
        if (_index == 4 || _index == 8) return Limbs.rightArm;

        return Limbs.leftArm;
    }

    /// <summary>
    /// Turns a stance into four limb flags. Stances 1 to 16 cover all sixteen on/off mixes: the
    /// right leg is missing on even stances, the left leg in pairs 3-4, 7-8, 11-12 and 15-16, the
    /// right arm in 5-8 and 13-16, and the left arm in 9-16. For example, Stance6 gives right arm
    /// false, left arm true, right leg false and left leg true.
    /// </summary>
    private void SetLimbs(ref bool hasRightArm, ref bool hasLeftArm, ref bool hasRightLeg, ref bool hasLeftLeg, CombatStances currentStance)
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
            // Any other stance value counts as all four limbs present, the same as Stance1.
            default:
                hasRightArm = true;
                hasLeftArm = true;
                hasRightLeg = true;
                hasLeftLeg = true;
                break;
        }
    }

    /// <summary>
    /// Sends the chosen dummy behaviour, then player 2's edited and snapshot flags, to listeners.
    /// </summary>
    private void UpdateIA()
    {
        FireChangeDummyBehaviour(actualDummyState);
        FireOnCompareStancesIA(d_hasRightArm, d_hasLeftArm, d_hasRightLeg, d_hasLeftLeg, d_currentStance, d_hasRightArmRef, d_hasLeftArmRef, d_hasRightLegRef, d_hasLeftLegRef);
    }

    private void UpdateChar()
    {
        FireOnCompareStancesPlayer(p_hasRightArm, p_hasLeftArm, p_hasRightLeg, p_hasLeftLeg, p_currentStance, p_hasRightArmRef, p_hasLeftArmRef, p_hasRightLegRef, p_hasLeftLegRef);
    }

    /// <summary>
    /// Shows player 2's puppet, tagged as player 1 in zero-based numbering, when the cursor is on a
    /// dummy option. Otherwise it shows player 1's puppet, tagged 0. It then sends that player's
    /// four limb flags so the preview matches the rows.
    /// </summary>
    private void UpdatePuppet()
    {
        if (navigationState == PraticeOptions.DummySettings ||
            navigationState == PraticeOptions.DummyHasLeftArm ||
            navigationState == PraticeOptions.DummyHasLeftLeg ||
            navigationState == PraticeOptions.DummyHasRightArm ||
            navigationState == PraticeOptions.DummyHasRightLeg)
        {
            FireOnChangePuppet(ufe.GetPlayer2().characterID, ufe.GetPlayer2().characterName, 1);
            FireOnChangeStance(GetInfo(1), GetLimb(1));
            FireOnChangeStance(GetInfo(2), GetLimb(2));
            FireOnChangeStance(GetInfo(3), GetLimb(3));
            FireOnChangeStance(GetInfo(4), GetLimb(4));
        }
        else
        {
            FireOnChangePuppet(ufe.GetPlayer1().characterID, ufe.GetPlayer1().characterName, 0);
            FireOnChangeStance(GetInfo(5), GetLimb(5));
            FireOnChangeStance(GetInfo(6), GetLimb(6));
            FireOnChangeStance(GetInfo(7), GetLimb(7));
            FireOnChangeStance(GetInfo(8), GetLimb(8));
        }
    }

    void Update()
    {
        Navigate();
    }

    private void Navigate()
    {
        // All input handling is gated on the pause state, so this page stays idle while another
        // pause page is showing.
        if (pausemanager.pauseState == PauseState.Pratice) MenuNavigate();
    }

    /// <summary>
    /// Handles one button per frame in priority order Up, Down, Left, Right, ActionB, ActionA.
    /// Going down, the cursor visits rows 9, 0, 1, 2, 3, 4, 10, 5, 6, 7, 8; Up walks the same path
    /// back, with 9 at the top and 8 at the bottom.
    /// </summary>
    private void MenuNavigate()
    {
        if (gutsPlayerManager.players[controllerID].Actions.Up.WasPressed)
        {
            // Rows 9 and 5 are left out here because they do not step down by one; 10 jumps back
            // to 4, and every other row above 0 moves to the previous number.
            if (index > 0 && index != 9 && index != 5)
            {
                if (index == 10)
                    index = 4;
                else
                    index--;

                FireOnHover(index);
                navigationState = (PraticeOptions)praticeOptions[index];
                UpdatePuppet();
            }
            else if (index == 0)
            {
                // Moving from 0 to 9, and from 5 to 10 below, updates hover and state but does not
                // call UpdatePuppet.
                index = 9;
                FireOnHover(index);
                navigationState = (PraticeOptions)praticeOptions[index];
            }
            else if (index == 5)
            {
                index = 10;
                FireOnHover(index);
                navigationState = (PraticeOptions)praticeOptions[index];
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Down.WasPressed)
        {
            // Row 8 is the bottom of the path; 4 jumps to 10, 9 jumps to 0, and other rows move to
            // the next number.
            if (index < praticeOptions.Length - 1 && index != 8)
            {
                if (index == 4)
                    index = 10;
                else if (index == 9)
                    index = 0;
                else
                    index++;

                FireOnHover(index);
                navigationState = (PraticeOptions)praticeOptions[index];
                UpdatePuppet();
            }
            else if (index == 10)
            {
                // Reached at row 10 only when the first test fails, which happens when 10 is the
                // last slot in praticeOptions; it then continues to row 5.
                index = 5;
                FireOnHover(index);
                navigationState = (PraticeOptions)praticeOptions[index];
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Left.WasPressed)
        {
            // On DummySettings, Left steps back through dummyStates and stops at the first entry;
            // the update uses the current row as its index, while the entry paths use 0.
            if (navigationState == PraticeOptions.DummySettings)
            {
                if (indexDummy > 0)
                {
                    indexDummy--;
                    actualDummyState = dummyStates[indexDummy];
                    FireOnChangeValueBehaviour(index, actualDummyState);
                }
            }
            else if (navigationState != PraticeOptions.ResetPlayer1 && navigationState != PraticeOptions.ResetPlayer2)
            {
                // On a limb row, Left and Right both flip the same flag, so either direction works
                // as a toggle; the row label and the puppet limb are then updated from the new
                // value.
                ChangeValues(index);
                FireOnChangeValue(index, GetInfo(index));
                FireOnChangeStance(GetInfo(index), GetLimb(index));
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Right.WasPressed)
        {
            if (navigationState == PraticeOptions.DummySettings)
            {
                if (indexDummy < dummyStates.Length - 1)
                {
                    indexDummy++;
                    actualDummyState = dummyStates[indexDummy];
                    FireOnChangeValueBehaviour(index, actualDummyState);
                }
            }
            else if (navigationState != PraticeOptions.ResetPlayer1 && navigationState != PraticeOptions.ResetPlayer2)
            {
                ChangeValues(index);
                FireOnChangeValue(index, GetInfo(index));
                FireOnChangeStance(GetInfo(index), GetLimb(index));
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.ActionB.WasPressed)
        {
            // Leaving the page sends both players' final limb sets and the dummy behaviour before
            // the exit event, then resets the cursor to row 9 for the next visit and starts
            // PauseManager's back transition.
            UpdateChar();
            UpdateIA();
            FireOnExitScreen(index);

            index = 9;
            FireOnChangeValueBehaviour(0, actualDummyState);

            StartCoroutine(pausemanager.MenuMiddleBack());
        }
        else if (gutsPlayerManager.players[controllerID].Actions.ActionA.WasPressed)
        {
            // ActionA on a reset row sets that player's flags back to the Stance1 set with all
            // limbs present, refreshes all rows and redraws that player's puppet; the reference
            // snapshots are left unchanged.
            if (navigationState == PraticeOptions.ResetPlayer1)
            {
                SetLimbs(ref p_hasRightArm, ref p_hasLeftArm, ref p_hasRightLeg, ref p_hasLeftLeg, CombatStances.Stance1);
                LoadInfos();
                FireOnChangePuppet(ufe.GetPlayer1().characterID, ufe.GetPlayer1().characterName, 0);
                FireOnChangeStance(GetInfo(5), GetLimb(5));
                FireOnChangeStance(GetInfo(6), GetLimb(6));
                FireOnChangeStance(GetInfo(7), GetLimb(7));
                FireOnChangeStance(GetInfo(8), GetLimb(8));
            }
            else if (navigationState == PraticeOptions.ResetPlayer2)
            {
                SetLimbs(ref d_hasRightArm, ref d_hasLeftArm, ref d_hasRightLeg, ref d_hasLeftLeg, CombatStances.Stance1);
                LoadInfos();
                FireOnChangePuppet(ufe.GetPlayer2().characterID, ufe.GetPlayer2().characterName, 1);
                FireOnChangeStance(GetInfo(1), GetLimb(1));
                FireOnChangeStance(GetInfo(2), GetLimb(2));
                FireOnChangeStance(GetInfo(3), GetLimb(3));
                FireOnChangeStance(GetInfo(4), GetLimb(4));
            }
        }
    }

    /// <summary>
    /// Removes the screen-entry handler so PauseManager does not keep calling into a destroyed
    /// component.
    /// </summary>
    void OnDestroy()
    {
        pausemanager.OnEnterScreen -= Pausemanager_OnEnterScreen;
    }
}
