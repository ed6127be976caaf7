/*
 * Records one dismemberment as a TimelineAction, built from the game time and player number, plus
 * the Members value, the dismember kind and the character. Everything is set in a constructor and
 * read back through getters. Without the hazard argument, HazardID returns the HazardIDS default.
 */
using UnityEngine;

public class DismemberObject {

    TimelineAction timelineAction;
    Members member;
    DismemberType dismemberType;
    Characters characterID;
    HazardIDS hazardID;

    public DismemberObject(int _gametime, int _playerNum, Members _member, DismemberType _dismemberType, Characters _charID) {
        timelineAction = new TimelineAction(_gametime, _playerNum);
        this.member = _member;
        this.dismemberType = _dismemberType;
        this.characterID = _charID;
    }

    /// <summary>
    /// Same fields as the first constructor, plus the hazard ID.
    /// </summary>
    public DismemberObject(int _gametime, int _playerNum, Members _member, DismemberType _dismemberType, Characters _charID, HazardIDS _hazardID) {
        timelineAction = new TimelineAction(_gametime, _playerNum);
        this.member = _member;
        this.dismemberType = _dismemberType;
        this.characterID = _charID;
        this.hazardID = _hazardID;
    }

    public TimelineAction TimelineAction {
        get {
            return timelineAction;
        }
    }

    public Members Member {
        get {
            return member;
        }
    }

    public DismemberType DismemberType {
        get {
            return dismemberType;
        }
    }

    public Characters CharacterID {
        get {
            return characterID;
        }
    }

    public HazardIDS HazardID {
        get {
            return hazardID;
        }
    }

}
