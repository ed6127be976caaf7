/*
 * Inspector-set data for one cinematic sequence: flags and frame counts for stun, falling,
 * dismember, recovery and move start, plus arrays of camera paths, shakes and slow-motion effects.
 */
using UnityEngine;
using UnityEngine.UI;

public class GutsMoveCinematicsUnit : MonoBehaviour
{
    [Header("Cinematics Properties")]
    public bool useStun;
    public int stunFrames;
    public bool useFalling;
    public float fallingDistance;
    public bool useOnFirstDismember;
    public bool useOnLastDismember;
    public bool useRecovery;
    public int recoveryFrames;
    public bool useOnStartMove;
    public int buildUpMoveFrames;
    public bool isDefault;
    public float distancePlayers;
    public bool hitted = false;
    [HideInInspector]
    public Transform currentAdditionalTarget;

    [Header("Cinematics Configurations")]
    public CameraCinematicsPath[] cameraPath = new CameraCinematicsPath[0];
    public CameraShakeObject[] shake = new CameraShakeObject[0];
    public SlowMoEffect[] slowMotion = new SlowMoEffect[0];
}
