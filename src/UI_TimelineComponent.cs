/*
 * Fills one timeline row about a fight event that has a left and a right half, each with a label,
 * four limb sprites, a blood effect, a hazard icon and a skill icon. The public Set methods write
 * the game time and choose which half shows what from playerNum (1 or any other value). They then
 * toggle pieces through the ShowHide helpers and write localized text through PopulateText. The
 * row is not reset between calls, so any piece a call leaves untouched keeps the state a previous
 * call gave it.
 */
using UnityEngine;

public class UI_TimelineComponent : MonoBehaviour
{
    /// <summary>
    /// Shows the game time as two digits followed by an apostrophe; every Set method writes it.
    /// </summary>
    public UILabel timeLabel;

    [Header("LEFT SIDE")]
    public UILabel textLeft;
    public UISprite memberRightLeg_LeftSprite;
    public UISprite memberLeftLeg_LeftSprite;
    public UISprite memberRightArm_LeftSprite;
    public UISprite memberLeftArm_LeftSprite;
    /// <summary>
    /// ShowHideMembers turns this effect off while healing and switches its parent on or off with
    /// the show flag; the right side's effect works the same way.
    /// </summary>
    public GameObject bloodFXLeft;
    public UISprite hazardLeftSprite;
    public UISprite skillLeftSprite;


    [Header("RIGHT SIDE")]
    public UILabel textRight;
    public UISprite memberRightLeg_RightSprite;
    public UISprite memberLeftLeg_RightSprite;
    public UISprite memberRightArm_RightSprite;
    public UISprite memberLeftArm_RightSprite;
    public GameObject bloodFXRight;
    public UISprite hazardRightSprite;
    public UISprite skillRightSprite;

    /// <summary>
    /// Created in Awake, or in PopulateText if Awake has not run yet.
    /// </summary>
    private LanguageManager lang;
    /// <summary>
    /// Joined to a hazard suffix by ChangeHazardIcon, so Saw1 gives hazard_saw1.
    /// </summary>
    private const string hazardID = "hazard_";
    private const string hazardRolodrill = "rolodrill";
    private const string hazardSaw1 = "saw1";
    private const string hazardSaw2 = "saw2";
    private const string hazardViking = "viking";
    private const string hazardCar = "rollercoaster";
    private const string hazardHat = "hat";
    private const string hazardLaser = "laser";
    private const string hazardSidefire = "sidefire";
    private const string hazardSawCar = "SawCar";
    private const string hazardSideCar = "SideCar";
    private const string hazardShockBall = "ShockBall";
    /// <summary>
    /// Skill sprite names that ChangeSkillIcon puts on both skill sprites.
    /// </summary>
    private const string throwLimbSpriteName = "sprt_icones_u_points_jogar_membro";
    private const string healingSpriteName = "sprt_icones_u_points_cura";
    /// <summary>
    /// Language row keys that PopulateText passes to LanguageManager.UIGetRow.
    /// </summary>
    private readonly string limbLostID = "timeline3";
    private readonly string dodgeID = "timeline4";
    private readonly string throwLimbID = "timeline5";
    private readonly string throwObjectID = "timeline6";
    private readonly string gutsMoveID = "timeline7";
    private readonly string healID = "timeline8";
    private readonly string oneHitID = "timeline9";


    private void Awake () 
    {
        if (lang == null)
        {
            lang = new LanguageManager ();
        }
    }

    /// <summary>
    /// Works on one half only, chosen by _isleft. The blood effect is off when healing and on
    /// otherwise, its parent follows _show, and only the sprite of the named limb is toggled. The
    /// other three limb sprites keep their state, and a Members value outside the four cases
    /// toggles no sprite.
    /// </summary>
    void ShowHideMembers(bool _show, bool _isleft, Members _member, bool _isHealing)
    {
        if (_isleft)
        {
            bloodFXLeft.gameObject.SetActive(!_isHealing);
            bloodFXLeft.transform.parent.gameObject.SetActive (_show);
            switch (_member)
            {
                case Members.ArmLeft:
                    memberLeftArm_LeftSprite.gameObject.SetActive (_show);
                    break;
                case Members.ArmRight:
                    memberRightArm_LeftSprite.gameObject.SetActive (_show);
                    break;
                case Members.LegLeft:
                    memberLeftLeg_LeftSprite.gameObject.SetActive (_show);
                    break;
                case Members.LegRight:
                    memberRightLeg_LeftSprite.gameObject.SetActive (_show);
                    break;
                default:
                    break;
            }
        }
        else
        {
            bloodFXRight.gameObject.SetActive(!_isHealing);
            bloodFXRight.transform.parent.gameObject.SetActive (_show);
            switch (_member)
            {
                case Members.ArmLeft:
                    memberLeftArm_RightSprite.gameObject.SetActive (_show);
                    break;
                case Members.ArmRight:
                    memberRightArm_RightSprite.gameObject.SetActive (_show);
                    break;
                case Members.LegLeft:
                    memberLeftLeg_RightSprite.gameObject.SetActive (_show);
                    break;
                case Members.LegRight:
                    memberRightLeg_RightSprite.gameObject.SetActive (_show);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// ShowHideSkills, ShowHideHazard and ShowHideText all set the parent and the element itself to
    /// the same flag, so showing works even when the parent was hidden before.
    /// </summary>
    void ShowHideSkills(bool _show, bool _isleft)
    {
        if (_isleft)
        {
            skillLeftSprite.transform.parent.gameObject.SetActive (_show);
            skillLeftSprite.gameObject.SetActive (_show);
        }
        else
        {
            skillRightSprite.transform.parent.gameObject.SetActive (_show);
            skillRightSprite.gameObject.SetActive (_show);
        }
    }

    void ShowHideHazard(bool _show, bool _isleft)
    {
        if (_isleft)
        {
            hazardLeftSprite.transform.parent.gameObject.SetActive (_show);
            hazardLeftSprite.gameObject.SetActive (_show);
        }
        else
        {
            hazardRightSprite.transform.parent.gameObject.SetActive (_show);
            hazardRightSprite.gameObject.SetActive (_show);
        }
    }

    void ShowHideText(bool _show, bool _isleft)
    {
        if (_isleft)
        {
            textLeft.transform.parent.gameObject.SetActive (_show);
            textLeft.gameObject.SetActive (_show);
        }
        else
        {
            textRight.transform.parent.gameObject.SetActive (_show);
            textRight.gameObject.SetActive (_show);
        }
    }

    /// <summary>
    /// Turns the label and its parent on, tints the label and writes the _TEXT field of the row for
    /// _id. The language manager is created here when Awake has not run yet, for example on an
    /// object that was never active.
    /// </summary>
    void PopulateText(string _id, bool _isLeft, Color _color)
    {
        if (lang == null)
        {
            lang = new LanguageManager ();
        }

        if (_isLeft)
        {
            textLeft.transform.parent.gameObject.SetActive (true);
            textLeft.gameObject.SetActive (true);
            textLeft.color = _color;
            textLeft.text = lang.UIGetRow(_id)._TEXT;
        }
        else
        {
            textRight.transform.parent.gameObject.SetActive (true);
            textRight.gameObject.SetActive (true);
            textRight.color = _color;
            textRight.text = lang.UIGetRow(_id)._TEXT;
        }
    }

    /// <summary>
    /// White is the default tint; only the limb-lost text is passed red.
    /// </summary>
    void PopulateText(string _id, bool _isLeft)
    {
        PopulateText (_id, _isLeft, Color.white);
    }

    /// <summary>
    /// Sets all eight limb sprites on both halves, so the atlas matches whichever half is shown
    /// later.
    /// </summary>
    void ChangeMemberAtlas(UIAtlas _atlas)
    {
        memberRightLeg_LeftSprite.atlas = _atlas;
        memberLeftLeg_LeftSprite.atlas = _atlas;
        memberRightArm_LeftSprite.atlas = _atlas;
        memberLeftArm_LeftSprite.atlas = _atlas;

        memberRightLeg_RightSprite.atlas = _atlas;
        memberLeftLeg_RightSprite.atlas = _atlas;
        memberRightArm_RightSprite.atlas = _atlas;
        memberLeftArm_RightSprite.atlas = _atlas;   
    }

    void ChangeHazardIcon(HazardIDS _hazard)
    {
        // A hazard without a case leaves this empty, and both hazard sprites then get an empty
        // name.
        string _hazardNameSprite = string.Empty;
        switch (_hazard)
        {
            case HazardIDS.Saw1:
                _hazardNameSprite = hazardID + hazardSaw1;
                break;
            case HazardIDS.Rolodrill:
                _hazardNameSprite = hazardID + hazardRolodrill;
                break;
            case HazardIDS.Saw2:
                _hazardNameSprite = hazardID + hazardSaw2;
                break;
            case HazardIDS.Viking:
                _hazardNameSprite = hazardID + hazardViking;
                break;
            case HazardIDS.Rollercoaster:
                _hazardNameSprite = hazardID + hazardCar;
                break;
            case HazardIDS.Hat:
                _hazardNameSprite = hazardID + hazardHat;
                break;
            case HazardIDS.Laser:
                _hazardNameSprite = hazardID + hazardLaser;
                break;
            case HazardIDS.Sidefire:
                _hazardNameSprite = hazardID + hazardSidefire;
                break;
            case HazardIDS.SawCar:
                _hazardNameSprite = hazardID + hazardSawCar;
                break;
            case HazardIDS.SideCar:
                _hazardNameSprite = hazardID + hazardSideCar;
                break;
            case HazardIDS.ShockBall:
                _hazardNameSprite = hazardID + hazardShockBall;
                break;
            default:
                break;
        }

        // Both halves get the same icon; ShowHideHazard decides which one is visible.
        hazardRightSprite.spriteName = _hazardNameSprite;
        hazardLeftSprite.spriteName = _hazardNameSprite;
    }

    private void ChangeSkillIcon(string _ID)
    {
        skillRightSprite.spriteName = _ID;
        skillLeftSprite.spriteName = _ID;
    }

    /// <summary>
    /// Applies the layout first and sets the hazard icon afterwards; the icon update does not
    /// change which half shows it.
    /// </summary>
    public void SetDismemberInfo (int _gametime, int playerNum, Members _member, DismemberType _dismemberType, UIAtlas _atlas, HazardIDS _hazard)
    {
        SetDismemberInfo (_gametime, playerNum, _member, _dismemberType, _atlas);
        ChangeHazardIcon(_hazard);
    }

    public void SetDismemberInfo (int _gametime, int playerNum, Members _member, DismemberType _dismemberType, UIAtlas _atlas)
    {
        // The "00" format pads to two digits: 3 gives 03', while 112 gives 112'.
        timeLabel.text = _gametime.ToString ("00") + "'";
        ChangeMemberAtlas (_atlas);
        // playerNum 1 puts the actor on the left half and the limb loss on the right half; any
        // other value mirrors this, with the actor on the right and the loss on the left.
        if (playerNum == 1)
        {
            switch (_dismemberType)
            {
                case DismemberType.GutsMove:
                    ShowHideSkills (false, false);
                    ShowHideSkills (false, true);
                    // The loss half shows the limb with its blood effect on, because healing is
                    // false; the actor half hides that limb and the effect's parent.
                    ShowHideMembers (false, true, _member, false);
                    ShowHideMembers (true, false, _member, false );
                    ShowHideHazard (false, false);
                    ShowHideHazard (false, true);
                    PopulateText (gutsMoveID, true );
                    PopulateText (limbLostID, false, Color.red );
                    break;
                case DismemberType.ThrowLimb:
                    ShowHideSkills (true, true);
                    ShowHideSkills (false, false);
                    // Only ThrowLimb shows a skill icon, and it sets the throw-limb sprite on both
                    // halves.
                    ChangeSkillIcon (throwLimbSpriteName);
                    ShowHideMembers (false, true, _member, false);
                    ShowHideMembers (true, false, _member, false);
                    ShowHideHazard (false, false);
                    ShowHideHazard (false, true);
                    PopulateText (throwLimbID, true);
                    PopulateText (limbLostID, false, Color.red );
                    break;
                // A hazard hit names no actor. The hazard icon and the red limb-lost text appear
                // on the loss half, and this case does not touch the other half's hazard icon or
                // text.
                case DismemberType.HazardHit:
                    ShowHideSkills (false, false);
                    ShowHideSkills (false, true);
                    ShowHideMembers (false, true, _member, false);
                    ShowHideMembers (true, false, _member, false);
                    ShowHideHazard (true, false);
                    PopulateText (limbLostID, false, Color.red);
                    break;
                // Works like GutsMove but writes the one-hit text on the actor half.
                case DismemberType.Intervention:
                    ShowHideSkills(false, false);
                    ShowHideSkills(false, true);
                    ShowHideMembers(false, true, _member, false);
                    ShowHideMembers(true, false, _member, false);
                    ShowHideHazard(false, false);
                    ShowHideHazard(false, true);
                    PopulateText(oneHitID, true);
                    PopulateText(limbLostID, false, Color.red);
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Mirrors the branch above: the actor is the right half and the limb loss shows on the
            // left.
            switch (_dismemberType)
            {
                case DismemberType.GutsMove:
                    ShowHideSkills (false, false);
                    ShowHideSkills (false, true);
                    ShowHideMembers (false, false, _member, false);
                    ShowHideMembers (true, true, _member, false);
                    ShowHideHazard (false, false);
                    ShowHideHazard (false, true);
                    PopulateText (limbLostID, true, Color.red );
                    PopulateText (gutsMoveID, false);
                    break;
                case DismemberType.ThrowLimb:
                    ShowHideSkills (true, false);
                    ShowHideSkills (false, true);
                    ChangeSkillIcon (throwLimbSpriteName);
                    ShowHideMembers (false, false, _member, false);
                    ShowHideMembers (true, true, _member, false);
                    ShowHideHazard (false, false);
                    ShowHideHazard (false, true);
                    PopulateText (limbLostID, true, Color.red);
                    PopulateText (throwLimbID, false);
                    break;
                case DismemberType.HazardHit:
                    ShowHideSkills (false, false);
                    ShowHideSkills (false, true);
                    ShowHideMembers (false, false, _member, false);
                    ShowHideMembers (true, true, _member, false);
                    ShowHideHazard (true, true);
                    PopulateText (limbLostID, true, Color.red);
                    break;
                // Gives the same result as the left-actor Intervention case; only the call order
                // differs.
                case DismemberType.Intervention:
                    ShowHideMembers(false, false, _member, false);
                    ShowHideMembers(true, true, _member, false);
                    ShowHideSkills(false, false);
                    ShowHideSkills(false, true);
                    ShowHideHazard(false, false);
                    ShowHideHazard(false, true);
                    PopulateText(oneHitID, false);
                    PopulateText(limbLostID, true, Color.red);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// The actor half shows its skill sprite and the dodge text, and the other half hides its skill
    /// and text. The skill icon is not changed here, so it keeps the name from the last
    /// ChangeSkillIcon call.
    /// </summary>
    public void SetDodgeInfo(int _gametime, int playerNum)
    {
        timeLabel.text = _gametime.ToString ("00")+"'";

        if (playerNum == 1)
        {
            ShowHideSkills (true, true);
            ShowHideSkills (false, false);
            ShowHideText (false, false);
            PopulateText (dodgeID, true);
        }
        else
        {
            ShowHideSkills (true, false);
            ShowHideSkills (false, true);
            ShowHideText (false, true);
            PopulateText (dodgeID, false);   
        }
    }

    /// <summary>
    /// playerNum 1 shows the healed limb on the left half and hides it on the right, with both
    /// blood effects off because healing is true; any other value mirrors this. The atlas and skill
    /// icon are applied after the visibility changes.
    /// </summary>
    public void SetHealInfo(int _gametime, int playerNum, Members _member, UIAtlas _atlas)
    {
        timeLabel.text = _gametime.ToString ("00") + "'";
        if (playerNum == 1)
        {
            ShowHideHazard (false, false);
            ShowHideHazard (false, true);
            ShowHideMembers (false, false, _member, true);
            ShowHideMembers (true, true, _member, true);
            ShowHideSkills (true, true);
            ShowHideText (false, false);
            PopulateText (healID, true);
        }
        else
        {
            ShowHideHazard (false, false);
            ShowHideHazard (false, true);
            ShowHideMembers (false, true, _member, true);
            ShowHideMembers (true, false, _member, true);
            ShowHideSkills (true, false);
            ShowHideText (false, true);
            PopulateText (healID, false);
        }
        ChangeMemberAtlas(_atlas);
        // Both skill sprites switch to the healing sprite.
        ChangeSkillIcon(healingSpriteName);   
    }
}
