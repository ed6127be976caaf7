/*
 * Fills one timeline entry for a host intervention with the game time as a minute mark, a
 * localized name read from LanguageManager rows and an icon sprite name. SetInfos calls
 * GetInterventionName and GetSpriteName. Each of these maps a HostInterventionType through its own
 * switch, so adding a type means updating both switches.
 */
using UnityEngine;

public class UI_TimelineIntervention : MonoBehaviour {

    public UILabel timeLabel;
    public UILabel interventionNameLabel;
    public UISprite interventionIcon;
    /// <summary>
    /// Created lazily as well as in Awake, since the public methods can be called on an object
    /// whose Awake has not run.
    /// </summary>
    private LanguageManager lang;

    private const string prefix = "sprite_icon_";
    /// <summary>
    /// Row keys passed to LanguageManager.UIGetRow; the label shows the row's _TEXT.
    /// </summary>
    private readonly string interventionBoost = "intervention_boostgutsbar";
     private readonly string interventionUnlimited = "intervention_unlimitedguts";
      private readonly string interventionNewHazard = "intervention_newhazard";
       private readonly string interventionHazardMix = "intervention_hazardmix";
        private readonly string interventionOneHit= "intervention_onehit";
        private readonly string interventionDoubleD= "intervention_doubled";
         private readonly string interventionNoheal = "intervention_noheal";
          private readonly string interventionNoblock = "intervention_noblock";
           private readonly string interventionNoJump = "intervention_nojumping";



    /// <summary>
    /// Awake builds the LanguageManager once, and the null checks in the other methods then reuse
    /// it.
    /// </summary>
    private void Awake ()
    {
        if (lang == null)
        {
            lang = new LanguageManager ();
        }
    }

    public void SetInfos(int _gametime, HostInterventionType _hostInterventionType)
    {
        // The "00" format pads to two digits, so 7 becomes 07' while 125 stays 125'.
        timeLabel.text = _gametime.ToString ("00") + "'";
        // An empty name, as for Blind, leaves the label blank.
        interventionNameLabel.text = GetInterventionName (_hostInterventionType);
        // A type with no icon case sets an empty sprite name.
        interventionIcon.spriteName = GetSpriteName(_hostInterventionType);
    }

    /// <summary>
    /// Several hazard changes share one label; Blind and unlisted types return an empty string.
    /// </summary>
    public string GetInterventionName(HostInterventionType _hostInterventionType)
    {
        if (lang == null)
        {
            lang = new LanguageManager ();
        }
        string _resposta = string.Empty;

        switch (_hostInterventionType)
        {
            case HostInterventionType.BoostGuts:
                _resposta = lang.UIGetRow (interventionBoost)._TEXT; 
            break;

            case HostInterventionType.GutsFullBar:
                _resposta = lang.UIGetRow (interventionUnlimited)._TEXT;
            break;

            // Only SpawnHazards uses the new-hazard row; the four cases below it all read the
            // hazard-mix row.
            case HostInterventionType.SpawnHazards:
                _resposta = lang.UIGetRow (interventionNewHazard)._TEXT;
            break;

            case HostInterventionType.RemoveHazards:
                _resposta = lang.UIGetRow (interventionHazardMix)._TEXT;
            break;

            case HostInterventionType.ChangeHazardSpeeds:
                _resposta = lang.UIGetRow (interventionHazardMix)._TEXT;
                break;

            case HostInterventionType.ChangeHazardSpawnTime:    
                _resposta = lang.UIGetRow (interventionHazardMix)._TEXT;
                break;

            case HostInterventionType.ChangeHazardMovement: 
                _resposta = lang.UIGetRow (interventionHazardMix)._TEXT;
                break;

            case HostInterventionType.Blind:
                //não tem, nem vai usar
                
                break;

            // OneHitDismember and DeliberateDismember share the one-hit label, although
            // GetSpriteName gives them different icons.
            case HostInterventionType.OneHitDismember:
                _resposta = lang.UIGetRow (interventionOneHit)._TEXT;
                break;

            case HostInterventionType.DeliberateDismember:
                _resposta = lang.UIGetRow (interventionOneHit)._TEXT;
                break;

            // Block, jump and heal deactivations each read a row of their own.
            case HostInterventionType.DeactivateBlock:
                _resposta = lang.UIGetRow (interventionNoblock)._TEXT;
                break;

            case HostInterventionType.DeactivateJump:
                _resposta = lang.UIGetRow (interventionNoJump)._TEXT;
                break;

            case HostInterventionType.DeactivateHeal:
                _resposta = lang.UIGetRow (interventionNoheal)._TEXT;
                break;

            case HostInterventionType.DoubleDismember:
                _resposta = lang.UIGetRow (interventionDoubleD)._TEXT;
                break;

            default:
            break;
        }

        return _resposta;
    }


    /// <summary>
    /// Returns sprite names written out in full for each case rather than built from a prefix; five
    /// hazard types share one icon, and Blind and unlisted types return an empty string.
    /// </summary>
    public string GetSpriteName(HostInterventionType _hostInterventionType)
    {
        if (lang == null)
        {
            lang = new LanguageManager ();
        }
        string _resposta = string.Empty;

        switch (_hostInterventionType)
        {
            // These strings go straight to interventionIcon.spriteName in SetInfos, so each must
            // name a sprite exactly, case included.
            case HostInterventionType.BoostGuts:
                _resposta = "sprite_icon_speedUpGain"; 
            break;

            case HostInterventionType.GutsFullBar:
                _resposta = "sprite_icon_fullGutsBar";
            break;

            case HostInterventionType.SpawnHazards:
                _resposta = "sprite_icon_changeHazard";
            break;

            case HostInterventionType.RemoveHazards:
                _resposta = "sprite_icon_changeHazard";
            break;

            case HostInterventionType.ChangeHazardSpeeds:
                _resposta = "sprite_icon_changeHazard";
                break;

            case HostInterventionType.ChangeHazardSpawnTime:    
                _resposta = "sprite_icon_changeHazard";
                break;

            case HostInterventionType.ChangeHazardMovement: 
                _resposta = "sprite_icon_changeHazard";
                break;

            case HostInterventionType.Blind:
                //não tem, nem vai usar

                break;

            case HostInterventionType.OneHitDismember:
                _resposta = "sprite_icon_oneHitDismember";
                break;

            case HostInterventionType.DeliberateDismember:
                _resposta = "sprite_icon_removeLimbs";
                break;

            case HostInterventionType.DeactivateBlock:
                _resposta = "sprite_icon_noDefense";
                break;

            case HostInterventionType.DeactivateJump:
                _resposta = "sprite_iconNoJump";
                break;

            case HostInterventionType.DeactivateHeal:
                _resposta = "sprite_icon_noHeal";
                break;

            case HostInterventionType.DoubleDismember:
                _resposta = "sprite_icon_doubleGuts";
                break;

            default:
                break;
        }

        return _resposta;
    }
}
