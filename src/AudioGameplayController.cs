/*
 * Holds only constant name strings for gameplay audio, read by subclasses as protected fields. The
 * first group gives one gp_char_ name per character plus a fight-wide gp_overall_fight name. The
 * second gives a hazard event, its switch group and three switch names for the flying, grab and
 * hit variants.
 */
using UnityEngine;


public class AudioGameplayController : AudioController {



    #region SBs
    protected readonly string sbJack = "gp_char_jack";
    protected readonly string sbMaromba = "gp_char_father";
    protected readonly string sbDBjudge = "gp_char_judge";
    protected readonly string sbMiranda = "gp_char_miranda";
    protected readonly string sbSvet = "gp_char_svet";
    protected readonly string sbRisa = "gp_char_risa";
    protected readonly string sbSam = "gp_char_samuel";
    protected readonly string sbDong = "gp_char_dong";
    protected readonly string sbAna = "gp_char_ana";
    protected readonly string sbOverall = "gp_overall_fight";
    #endregion

    #region Event names
    protected readonly string usableObjectsEvent = "Play_hazard_people";
    protected readonly string usableObjectsSwitchGroup = "hazard_people";
    protected readonly string usableObjectsFlyingSwitchName = "hazard_people_flying";
    protected readonly string usableObjectsGrabSwitchName = "hazard_people_grab";
    protected readonly string usableObjectsHitSwitchName = "hazard_people_hit";
    #endregion

}
