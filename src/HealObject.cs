/*
 * Records a heal as a TimelineAction, built from the game time and player number, plus a Members
 * value and the character. All three are fixed at construction and exposed read-only.
 */
using UnityEngine;

public class HealObject {

    TimelineAction timelineAction;
    Members member;
    Characters characterID;

    public HealObject(int _gametime, int _playerNum, Members _member, Characters _charID) {
        timelineAction = new TimelineAction(_gametime, _playerNum);
        this.member = _member;
        this.characterID = _charID;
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

    public Characters CharacterID {
        get {
            return characterID;
        }
    }
}
