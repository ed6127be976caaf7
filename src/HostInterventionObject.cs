/*
 * Records a host intervention by its type and a TimelineAction built from the game time alone.
 * That action's PlayerNum therefore stays zero.
 */
using UnityEngine;

public class HostInterventionObject {
    
    TimelineAction timelineAction;
    HostInterventionType hostInterventionType;

    public HostInterventionObject(int _gametime, HostInterventionType _hostInterventionType) {
        timelineAction = new TimelineAction(_gametime);
        this.hostInterventionType = _hostInterventionType;
    }

    public TimelineAction TimelineAction {
        get {
            return timelineAction;
        }
    }

    public HostInterventionType HostInterventionType {
        get {
            return hostInterventionType;
        }
    }

}
