/*
 * Drives camera paths, camera shakes and slow motion for the cinematic unit picked for the current
 * move. Start hooks the UFE events. OnMove and OnHit go through CheckCamera to SolveCinematics,
 * which picks one unit by player distance and opponent state and resets its used, casted and
 * hitted flags through SetCinematics. On each fixed update, the move's current frame is compared
 * with each effect's casting frame, and effects not yet used are fired, while OnHit fires the
 * effects marked castOnHit at once. The chosen unit, the move and the acting player are shared
 * fields. Clearing cinematicUnit stops the frame-driven effects until a new unit is chosen.
 */
using UnityEngine;

public class CinematicsController : MonoBehaviour {

    private UFE ufe;
    private CameraControl cameraControl;
    private GutsMoveCinematicsUnit cinematicUnit;
    private MoveInfo move;
    private GutsCharacterInfo player;
    private GutsCharacterInfo player01;
    private GutsCharacterInfo player02;
    private Transform player1Transform;
    private Transform player2Transform;
    private Transform interpolationBetweenPlayers;
    /// <summary>
    /// Set by the first dismember event after Start and never cleared here; a unit with
    /// useOnFirstDismember can only be chosen while this is still false.
    /// </summary>
    private bool firstDismember;

    void  Start (){
        // Without a UFE in the scene no events are hooked, so this controller stays idle.
        ufe = FindObjectOfType<UFE>();
        if (ufe != null){
            ufe.OnMove += OnMove;
            ufe.OnHit += OnHit;
            ufe.OnDismember += OnDismember;
            ufe.OnGutsBlockConfirmed += CancelCurrentCinematic;
            ufe.OnFixedUpdate += DoFixedUpdate;
        }
        cameraControl = FindObjectOfType<CameraControl>();
        firstDismember = false;
    }

    /// <summary>
    /// Runs on UFE's fixed update. For each camera path not cast on hit: once the unit has been hit
    /// and the move is past start-up plus active frames, cinematic mode is interrupted, time scale
    /// reset and the unit dropped. For example, with 5 start-up and 3 active frames this happens
    /// from frame 9. Otherwise the path fires once, on the frame equal to its castingFrame.
    /// </summary>
    void DoFixedUpdate()
    {
        if(cinematicUnit == null)   return;
        for (int i = 0; i < cinematicUnit.cameraPath.Length; i++)
        {
            if(cinematicUnit.cameraPath[i].castOnHit == false)
            {
                if(cinematicUnit.cameraPath[i].interruptOnMoveEnd == true)
                {
                    if (cinematicUnit.hitted == true)
                    {
                        if (move.currentFrame > (move.activeFrames + move.startUpFrames))
                        {
                            cameraControl.InterruptCinematicMode();
                            ufe.ResetTimeScale();
                            cinematicUnit = null;
                            return;
                        }
                    }
                }
                if (cinematicUnit != null)
                {
                    if ((cinematicUnit.cameraPath[i].castingFrame == move.currentFrame) && cinematicUnit.cameraPath[i].used == false)
                    {
                        CameraPathActions(i);
                    }
                }
            }

        }
        // Shakes and slow motion are reached only while the unit is still set, because the
        // interrupt branch above returns first.
        ShakeActions();
        SlowMotionActions();
    }

    /// <summary>
    /// Unhooks the same five handlers Start attached, so UFE stops calling into this destroyed
    /// component.
    /// </summary>
    void OnDestroy()
    {
        if (ufe == null) return;
        ufe.OnMove -= OnMove;
        ufe.OnHit -= OnHit;
        ufe.OnDismember -= OnDismember;
        ufe.OnGutsBlockConfirmed -= CancelCurrentCinematic;
        ufe.OnFixedUpdate -= DoFixedUpdate;
    }

    /// <summary>
    /// Activates every scene camera path whose cameraPathID matches the entry's ID, interrupting
    /// any running cinematic first. Center, Opponent, Player and Attacker use the interpolation
    /// transform between the players. AdditionalTarget uses the unit's current additional target
    /// and falls back to the interpolation transform, with an error log, when that is null.
    /// </summary>
    private void CameraPathActions(int _index)
    {
        for (int i = 0; i < cameraControl.cameraPaths.Length; i++)
        {
            if (cinematicUnit.cameraPath[_index].cameraPath_ID == cameraControl.cameraPaths[i].cameraPathID)
            {
                int controllerPlayerNum = player.playerNum;
                cameraControl.InterruptCinematicMode();
                if (cinematicUnit.cameraPath[_index].followTarget == CinematicTarget.Center)
                {
                    cameraControl.ActivateCameraPath(i, player, interpolationBetweenPlayers, cinematicUnit.cameraPath[_index].followTarget, cinematicUnit.cameraPath[_index].lookAtTarget);
                }
                else if (cinematicUnit.cameraPath[_index].followTarget == CinematicTarget.Opponent)
                {
                    cameraControl.ActivateCameraPath(i, player, interpolationBetweenPlayers, cinematicUnit.cameraPath[_index].followTarget, cinematicUnit.cameraPath[_index].lookAtTarget);
                    if (player.playerNum == 1)
                        player.playerNum = 2;
                    else
                        player.playerNum = 1;
                }
                else if (cinematicUnit.cameraPath[_index].followTarget == CinematicTarget.Player || cinematicUnit.cameraPath[_index].followTarget == CinematicTarget.Attacker)
                {
                    cameraControl.ActivateCameraPath(i, player, interpolationBetweenPlayers, cinematicUnit.cameraPath[_index].followTarget, cinematicUnit.cameraPath[_index].lookAtTarget);
                }
                else if (cinematicUnit.cameraPath[_index].followTarget == CinematicTarget.AdditionalTarget)
                {
                    if (cinematicUnit.currentAdditionalTarget != null)
                    {
                        cameraControl.ActivateCameraPath(i, player, cinematicUnit.currentAdditionalTarget, cinematicUnit.cameraPath[_index].followTarget, cinematicUnit.cameraPath[_index].lookAtTarget);
                    }
                    else
                    {
                        Debug.LogError("Warning! Current additional target is null! Using interpolation between players instead.");
                        cameraControl.ActivateCameraPath(i, player, interpolationBetweenPlayers, cinematicUnit.cameraPath[_index].followTarget, cinematicUnit.cameraPath[_index].lookAtTarget);
                    }
                }
                // Marking the entry used keeps both the frame check and OnHit from firing it again
                // until SetCinematics resets it.
                cinematicUnit.cameraPath[_index].used = true;
                // Restores the playerNum saved before the branch, so the player's number is
                // unchanged when this method returns.
                player.playerNum = controllerPlayerNum;
            }
        }
    }

    /// <summary>
    /// Starts each frame-timed shake whose castingFrame equals the move's current frame, once per
    /// unit selection; shakes marked castOnHit are left to OnHit.
    /// </summary>
    private void ShakeActions()
    {
        for (int i = 0; i < cinematicUnit.shake.Length; i++)
        {
            if (cinematicUnit.shake[i].castOnHit == false)
            {
                if (cinematicUnit.shake[i].used == false)
                {
                    if (cinematicUnit.shake[i].castingFrame == move.currentFrame)
                    {
                        cinematicUnit.shake[i].StartCameraShake();
                        cinematicUnit.shake[i].used = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends each frame-timed slow-motion entry's percentage and duration to UFE on its casting
    /// frame; the casted flag limits it to one trigger per unit selection.
    /// </summary>
    private void SlowMotionActions()
    {
        for (int i = 0; i < cinematicUnit.slowMotion.Length; i++)
        {
            if (!cinematicUnit.slowMotion[i].castOnHit)
            {
                if (cinematicUnit.slowMotion[i].casted == false)
                {
                    if (cinematicUnit.slowMotion[i].castingFrame == move.currentFrame)
                    {
                        SlowMoEffect slowMotion = cinematicUnit.slowMotion[i];
                        ufe.SetSlowMotion(slowMotion.percentage, slowMotion.duration);
                        print ("Slow Mo move");
                        slowMotion.casted = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only moves carrying at least one cinematic unit reach CheckCamera, so a move without
    /// cinematics leaves the previous unit in place here.
    /// </summary>
    void OnMove(MoveInfo _move, GutsCharacterInfo _player)
    {

        if (_move.cinematics.Length > 0)
        {
            CheckCamera(_move, _player);
        }
    }

    /// <summary>
    /// A null move is ignored; an empty cinematics array clears the unit, which is the path OnHit
    /// takes for moves without cinematics.
    /// </summary>
    void CheckCamera(MoveInfo _move, GutsCharacterInfo _player)
    {
        if(_move ==  null)return;

        if (_move.cinematics.Length > 0)
        {
            SolveCinematics(_move, _player);
        }
        else
        {
            cinematicUnit = null;
        }
    }

    /// <summary>
    /// Re-solves the unit for the hitting move, which resets all flags whenever a unit is chosen,
    /// then marks it hit so DoFixedUpdate can end it after the active frames. Camera paths and
    /// shakes marked castOnHit then fire once, and slow-motion entries marked castOnHit are sent to
    /// UFE.
    /// </summary>
    void OnHit(HitBox _strokeHitBox, MoveInfo _move, GutsCharacterInfo _player)
    {
        CheckCamera(_move, _player);
        if (cinematicUnit == null)
            return;
        cinematicUnit.hitted = true;
        for (int i = 0; i < cinematicUnit.cameraPath.Length; i++)
        {
            if (cinematicUnit.cameraPath[i].castOnHit == true)
            {
                if (cinematicUnit.cameraPath[i].used == false)
                {
                    CameraPathActions(i);
                }
            }
        }
        for (int i = 0; i < cinematicUnit.shake.Length; i++)
        {
            if (cinematicUnit.shake[i].castOnHit == true)
            {
                if (cinematicUnit.shake[i].used == false)
                {
                    cinematicUnit.shake[i].StartCameraShake();
                    cinematicUnit.shake[i].used = true;
                }
            }
        }
        for (int i = 0; i < cinematicUnit.slowMotion.Length; i++)
        {
            if (cinematicUnit.slowMotion[i].castOnHit == true)
            {
                SlowMoEffect slowMotion = cinematicUnit.slowMotion[i];
                ufe.SetSlowMotion(slowMotion.percentage, slowMotion.duration);
                print ("Slow Mo hit");
                slowMotion.casted = true;
            }
        }

    }

    /// <summary>
    /// Records that at least one dismember has happened, which turns off useOnFirstDismember
    /// selection from then on.
    /// </summary>
    private void OnDismember(GutsCharacterInfo player, Members member, bool debug)
    {
        if(firstDismember == false) firstDismember = true;
    }

    /// <summary>
    /// Called when UFE confirms a guts block; dropping the unit stops further effects but does not
    /// itself interrupt a camera path already running.
    /// </summary>
    void CancelCurrentCinematic(GutsCharacterInfo player)
    {
        cinematicUnit = null;
    }

    /// <summary>
    /// Picks the unit for _move. If the opponent is under a fifth of their life points and a
    /// final-hit unit is configured, that unit wins (100 life points: under 20). A lone unit with
    /// distancePlayers 0 is used directly. Otherwise the first unit in array order is taken whose
    /// distance limit exceeds the player distance, or is 0, and whose enabled condition holds.
    /// Failing that, the first isDefault unit is taken that has a nonzero limit at least the
    /// distance. With no match, the previous unit stays set.
    /// </summary>
    void SolveCinematics(MoveInfo _move, GutsCharacterInfo _player)
    {
        GutsCharacterInfo opponent;
        if (_player.playerNum == 1)opponent = ufe.GetPlayer2(); else opponent = ufe.GetPlayer1();
        move = _move;
        player = _player;
        float distancePlayers = 0f;

        // Transforms and distance are refreshed only when a player 1 controls script exists;
        // otherwise distancePlayers stays 0 and every unit passes the distance check.
        if (ufe.GetControlsScript(1) != null)
        {
            player1Transform = ufe.GetControlsScript(1).transform;
            player2Transform = ufe.GetControlsScript(2).transform;
            interpolationBetweenPlayers = ufe.GetInterpolationTransform();
            // Only the x axis counts: players at x = 2 and x = -3 are 5 apart.
            distancePlayers = Mathf.Abs(player1Transform.position.x - player2Transform.position.x);
        }

        if (opponent.currentLifePoints < opponent.lifePoints / 5f && ufe.UFE_Config.cinematicOptions.finalHitCinematicsUnit != null)
        {
            SetCinematics(ufe.UFE_Config.cinematicOptions.finalHitCinematicsUnit);
            return;
        }

        if (_move.cinematics.Length > 0)
        {
            if (_move.cinematics.Length == 1 && _move.cinematics[0].distancePlayers == 0)
            {
                SetCinematics(0);
            }
            else
            {

                for (int i = 0; i < _move.cinematics.Length; i++)
                {
                    if (distancePlayers < _move.cinematics[i].distancePlayers || _move.cinematics[i].distancePlayers == 0)
                    {
                        if (_move.cinematics[i].useStun)
                        {
                            // Stun time in seconds becomes frames at 60 per second, truncated. For
                            // example, 0.5 s gives 30, so 10 start-up frames plus stunFrames 15
                            // qualifies (25 <= 30).
                            int stunTime = (int)(ufe.GetControlsScript(opponent.playerNum).stunTime * 60);
                            if ((_move.startUpFrames + _move.cinematics[i].stunFrames) <= stunTime)
                            {
                                SetCinematics(i);
                                return;
                            }
                        }
                        if (_move.cinematics[i].useRecovery)
                        {
                            MoveInfo move = ufe.GetControlsScript(opponent.playerNum).currentMove;
                            if (move != null)
                            {
                                // Frames the opponent's move has spent past start-up plus active;
                                // a negative value means it is not in recovery yet. With start-up
                                // 4, active 3 and current frame 10, 3 have elapsed, so 9 of 12
                                // recovery frames remain. With recoveryFrames 2, 11 >= a start-up
                                // of 8 selects the unit.
                                int opponentRecovery = move.currentFrame - (move.startUpFrames + move.activeFrames);
                                if (opponentRecovery >= 0)
                                {
                                    opponentRecovery = move.recoveryFrames - opponentRecovery;
                                    if ((opponentRecovery + _move.cinematics[i].recoveryFrames) >= _move.startUpFrames)
                                    {
                                        SetCinematics(i);
                                        return;
                                    }
                                }
                            }
                        }
                        if (_move.cinematics[i].useOnStartMove)
                        {
                            MoveInfo move = ufe.GetControlsScript(opponent.playerNum).currentMove;
                            if (move != null)
                            {
                                // Frames left before the opponent's move turns active. For
                                // example, 6 left plus buildUpMoveFrames 3 is 9, which beats a
                                // start-up of 8.
                                int opponentStartup = move.startUpFrames - move.currentFrame;
                                if (opponentStartup > 0 && (opponentStartup + _move.cinematics[i].buildUpMoveFrames) > _move.startUpFrames)
                                {
                                    SetCinematics(i);
                                    return;
                                }
                            }
                        }
                        if (_move.cinematics[i].useOnFirstDismember)
                        {
                            if (firstDismember == false)
                            {
                                SetCinematics(i);
                                return;
                            }
                        }
                        if (_move.cinematics[i].useOnLastDismember)
                        {
                            // Same one-fifth life threshold as the final-hit check; it can pass
                            // here only when no final-hit unit is configured.
                            if (opponent.currentLifePoints < opponent.lifePoints / 5f)
                            {
                                SetCinematics(i);
                                return;
                            }
                        }
                        if (_move.cinematics[i].useFalling)
                        {

                            ControlsScript opponentControlsScript = ufe.GetControlsScript(opponent.playerNum);

                            // Requires the opponent to be airborne and above fallingDistance on
                            // the world y axis.
                            if (opponentControlsScript.myPhysicsScript.isGrounded == false)
                            {
                                if (opponentControlsScript.transform.position.y > _move.cinematics[i].fallingDistance)
                                {
                                    SetCinematics(i);
                                    return;
                                }
                            }
                        }

                    }
                }
                // Fallback pass that ignores the condition flags and looks only at isDefault and
                // the distance limit.
                for (int i = 0; i < _move.cinematics.Length; i++)
                {
                    if (_move.cinematics[i].isDefault == true)
                    {
                        if (_move.cinematics[i].distancePlayers != 0 && (_move.cinematics[i].distancePlayers >= distancePlayers))
                        {
                            SetCinematics(i);
                            return;
                        }
                    }
                }
            }
        }
        else
        {
            cinematicUnit = null;
        }
    }

    /// <summary>
    /// Installs move.cinematics[_indice] after resetting its used, casted and hitted flags so every
    /// effect can fire again; the index refers to the move field set by SolveCinematics.
    /// </summary>
    void SetCinematics(int _indice)
    {
        cinematicUnit = null;
        for (int i = 0; i < move.cinematics[_indice].cameraPath.Length; i++)
        {
            move.cinematics[_indice].cameraPath[i].used = false;
        }
        for (int i = 0; i < move.cinematics[_indice].slowMotion.Length; i++)
        {
            move.cinematics[_indice].slowMotion[i].casted = false;
        }
        for (int i = 0; i < move.cinematics[_indice].shake.Length; i++)
        {
            move.cinematics[_indice].shake[i].used = false;
        }
        move.cinematics[_indice].hitted = false;
        cinematicUnit = move.cinematics[_indice];
    }

    /// <summary>
    /// Same reset for a unit not taken from the move's array, such as the configured final-hit
    /// unit.
    /// </summary>
    void SetCinematics(GutsMoveCinematicsUnit _cinematicUnit)
    {
        cinematicUnit = null;
        for (int i = 0; i < _cinematicUnit.cameraPath.Length; i++)
        {
            _cinematicUnit.cameraPath[i].used = false;
        }
        for (int i = 0; i < _cinematicUnit.slowMotion.Length; i++)
        {
            _cinematicUnit.slowMotion[i].casted = false;
        }
        for (int i = 0; i < _cinematicUnit.shake.Length; i++)
        {
            _cinematicUnit.shake[i].used = false;
        }
        _cinematicUnit.hitted = false;
        cinematicUnit = _cinematicUnit;
    }

}
