/*
 * Holds the settings for one camera move: which player and target, duration, position, rotation,
 * field of view, waiting time and a sticker id.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

[System.Serializable]
public class CameraCinematicNew {

	public int playerIndex;
	public bool targetOpponent;
	public bool targetSelf;
    public bool targetLimb;
    public float duration;
	public Vector3 newPos;
	public Vector3 newRot;
	public float fov;
	public float waitingTime;
	public int stickerID;

	/// <summary>
	/// The field of view defaults to 60, and everything else is zero.
	/// </summary>
	public CameraCinematicNew() {
		playerIndex = 0;
		this.duration = 0f;
		this.newPos = new Vector3(0f, 0f, 0f);
			this.newRot = new Vector3(0f, 0f, 0f);
			this.fov = 60;
		this.waitingTime = 0f;
	}

	/// <summary>
	/// The fov is clamped to 1–179, so 200 becomes 179 and 0.5 becomes 1. This constructor leaves
	/// playerIndex, targetLimb and stickerID at their defaults.
	/// </summary>
	public CameraCinematicNew(bool targetOpponent, bool targetSelf,  float duration, Vector3 newPos, Vector3 newRot, float fov, float waitingTime) {
		this.targetOpponent = targetOpponent;
		this.targetSelf = targetSelf;
		this.duration = duration;
		this.newPos = newPos;
		this.newRot = newRot;
        if (fov > 179) {
            this.fov = 179;
        } else if (fov < 1) {
            this.fov = 1;
        } else {
		    this.fov = fov;
        }
		this.waitingTime = waitingTime;
	}

    /// <summary>
    /// Only 2 maps to player 2, and any other value, such as 0 or 3, becomes 1.
    /// </summary>
    public void SetPlayer(int i) {
        if (i == 2)
            playerIndex = 2;
        else
            playerIndex = 1;
    }

}
