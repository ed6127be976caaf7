/// <summary>
/// Names the basic animation slots a character can refer to. These cover idle and walking,
/// crouching, jumping and falling, and landing. They also cover blocking and parry poses and hits,
/// and hit reactions including knockdowns and stage bounces. Last come fall-downs, air recovery and
/// the matching stand-ups. Values are implicit, starting from Idle at zero, so inserting or
/// reordering a member shifts the number of every member after it.
/// </summary>
public enum BasicMoveReference
{ 
      Idle
    , MoveForward
    , MoveBack

    , Crouching

    , TakeOff
    , JumpStraight
    , JumpBack
    , JumpForward
    
    , FallStraight
    , FallBack
    , FallForward
    
    , Landing

    , BlockingHighPose
    , BlockingHighHit
    , BlockingLowHit
    , BlockingCrouchingPose
    , BlockingCrouchingHit
    , BlockingAirPose
    , BlockingAirHit
    
    , ParryHigh
    , ParryLow
    , ParryCrouching
    , ParryAir
    
    , HitStandingHigh
    , HitStandingLow
    , HitStandingCrouching
    , HitAirJuggle
    , HitKnockBack
    , HitStandingHighKnockdown
    , HitStandingMidKnockdown
    , HitSweep
    , HitCrumple
    , StageGroundBounce
    , StageStandingWallBounce
    , StageStandingWallBounceKnockdown
    , StageAirWallBounce

    , FallDownDefault
    , FallDownFromAirJuggle
    , FallDownFromGroundBounce
    , AirRecovery
    
    , StandUpDefault
    , StandUpFromAirJuggle
    , StandUpFromKnockBack
    , StandUpFromStandingHighHit
    , StandUpFromStandingMidHit
    , StandUpFromSweep
    , StandUpFromCrumple
    , StandUpFromStandingWallBounce
    , StandUpFromAirWallBounce
    , StandUpFromGroundBounce
    
    , HitSpinKnockdown
    , StandUpFromSpinKnockdown
    , HitChoke
}
