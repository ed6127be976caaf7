/*
 * Holds an action's game time and, when the two-argument constructor is used, a player number.
 * Otherwise PlayerNum reads zero. Neither value can change after construction.
 */
using UnityEngine;

public class TimelineAction {

    int gametime;
    int playerNum;

    public TimelineAction(int _gametime) {
        this.gametime = _gametime;
    }

    public TimelineAction(int _gametime, int _playerNum) {
        this.gametime = _gametime;
        this.playerNum = _playerNum;
    }

    public int Gametime {
        get {
            return gametime;
        }
    }

    public int PlayerNum {
        get {
            return playerNum;
        }
    }
}
