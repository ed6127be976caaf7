/*
 * Builds the end-of-match timeline once the end-game manager reports the Navigation state.
 * PopulateTimeline walks the timeline manager's action list in order. For each recognised type it
 * instantiates a prefab under timelineGrid and fills it from the next detail object of that type
 * fetched from the manager. Host interventions use their own prefab, while dismember, dodge and
 * heal entries share the component prefab.
 */
using UnityEngine;

public class UI_Timeline : MonoBehaviour
{
    public GameObject prefabTimelineIntervention;
    public GameObject prefabTimelineComponent;

    public Transform timelineGrid;

    public UIAtlas[] memberAtlas;

    private TimelineManager timelinemanager;
    private EndGameManager endgamemanager;

    private void Start()
    {
        timelinemanager = FindObjectOfType<TimelineManager>();
        endgamemanager = FindObjectOfType<EndGameManager>();
        // Only the Navigation state populates the grid. Each such call adds new entries without
        // clearing the ones already there.
        endgamemanager.OnShowInterface += OnShowInterface;
    }

    private void OnShowInterface(EndGameState endGameState, ControlsScript controlsScript)
    {
        if (endGameState == EndGameState.Navigation)
        {
            PopulateTimeline();
        }
    }

    private void PopulateTimeline()
    {
        // Entries are matched in list order, and each recognised entry makes one call to the
        // matching getter. The manager's stored objects of each type must therefore line up with
        // the list. Other action types add nothing.
        for (int i = 0; i < timelinemanager.GetActionList().Count; i++)
        {
            if (timelinemanager.GetActionList()[i] == TimelineManager.ActionType.DismemberAction)
            {
                InstantiateDismember();
            }
            else if (timelinemanager.GetActionList()[i] == TimelineManager.ActionType.DodgeAction)
            {
                InstantiateDodge();
            }
            else if (timelinemanager.GetActionList()[i] == TimelineManager.ActionType.HealAction)
            {
                InstantiateHeal();
            }
            else if (timelinemanager.GetActionList()[i] == TimelineManager.ActionType.HostIntervention)
            {
                InstantiateIntervention();
            }
        }
    }

    private void InstantiateDismember()
    {
        GameObject timelineComponent = Instantiate(prefabTimelineComponent, timelineGrid, false);
        DismemberObject dismemberObject = timelinemanager.GetDismemberObject();
        // Hazard hits pass the extra HazardID, while other dismember types use the call without
        // it.
        if (dismemberObject.DismemberType == DismemberType.HazardHit)
        {
            timelineComponent.GetComponent<UI_TimelineComponent>().SetDismemberInfo(dismemberObject.TimelineAction.Gametime, dismemberObject.TimelineAction.PlayerNum,
                dismemberObject.Member, dismemberObject.DismemberType, GetAtlasByChar(dismemberObject.CharacterID), dismemberObject.HazardID);
        }
        else
        {
            timelineComponent.GetComponent<UI_TimelineComponent>().SetDismemberInfo(dismemberObject.TimelineAction.Gametime, dismemberObject.TimelineAction.PlayerNum,
                dismemberObject.Member, dismemberObject.DismemberType, GetAtlasByChar(dismemberObject.CharacterID));
        }
    }

    private void InstantiateDodge()
    {
        GameObject timelineComponent = Instantiate(prefabTimelineComponent, timelineGrid, false);
        DodgeObject dodgeObject = timelinemanager.GetDodgeObject();
        timelineComponent.GetComponent<UI_TimelineComponent>().SetDodgeInfo(dodgeObject.TimelineAction.Gametime, dodgeObject.TimelineAction.PlayerNum);
    }

    private void InstantiateHeal()
    {
        GameObject timelineComponent = Instantiate(prefabTimelineComponent, timelineGrid, false);
        HealObject healObject = timelinemanager.GetHealObject();
        timelineComponent.GetComponent<UI_TimelineComponent>().SetHealInfo(healObject.TimelineAction.Gametime, healObject.TimelineAction.PlayerNum,
            healObject.Member, GetAtlasByChar(healObject.CharacterID));
    }

    private void InstantiateIntervention()
    {
        GameObject timelineIntervention = Instantiate(prefabTimelineIntervention, timelineGrid, false);
        HostInterventionObject hostInterventionObject = timelinemanager.GetHostInterventionObject();
        timelineIntervention.GetComponent<UI_TimelineIntervention>().SetInfos(hostInterventionObject.TimelineAction.Gametime, hostInterventionObject.HostInterventionType);
    }

    /// <summary>
    /// Same fixed mapping as in the studio manager: Jack at 0 through DBJudge at 8, anything else
    /// falls back to 0. memberAtlas therefore needs nine entries in that order.
    /// </summary>
    private UIAtlas GetAtlasByChar(Characters _char)
    {
        switch (_char)
        {
            case Characters.Jack:
                return memberAtlas[0];

            case Characters.Maromba:
                return memberAtlas[1];

            case Characters.Svet:
                return memberAtlas[2];

            case Characters.Miranda:
                return memberAtlas[3];

            case Characters.Risa:
                return memberAtlas[4];

            case Characters.Samuel:
                return memberAtlas[5];

            case Characters.Shao:
                return memberAtlas[6];

            case Characters.Ana:
                return memberAtlas[7];

            case Characters.DBJudge:
                return memberAtlas[8];

            default:
                return memberAtlas[0];
        }
    }

    private void OnDestroy()
    {
        // Removes the handler Start added, so the end-game manager stops calling into this
        // destroyed component.
        endgamemanager.OnShowInterface -= OnShowInterface;
    }
}
