/*
 * Settings for one cinematic camera path: follow and look-at targets, a casting frame, and
 * triggers on hit or at the end of the move.
 */
using UnityEngine;

[System.Serializable]
public class CameraCinematicsPath
{
   public string cameraPath_ID;
    public CinematicTarget followTarget;
    public CinematicTarget lookAtTarget;
    public bool castOnHit = false;
    public bool interruptOnMoveEnd = false;
    public int castingFrame = 0;
    [HideInInspector]
    public bool used = true;
}
