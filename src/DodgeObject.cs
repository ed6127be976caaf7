/*
 * Holds only a TimelineAction stamped with the game time and player number passed in.
 */
using UnityEngine;

public class DodgeObject {

    TimelineAction timelineAction;

    public DodgeObject(int _gametime, int _playerNum) {
        timelineAction = new TimelineAction(_gametime, _playerNum);
    }

    public TimelineAction TimelineAction {
        get {
            return timelineAction;
        }
    }
}
