// Stand-in for UFE's PhysicsScript: a fighter's forces. Each fixed step (ApplyForces) the horizontal force moves the
// fighter between the stage walls, ground friction slows it, and while airborne the character's gravity (its weight
// times the global gravity) pulls the vertical force down until the fighter lands on the ground (y = 0). Walking, jumps,
// landings, falls, knockdowns after a juggle, ground and wall bounces play their basic moves and fire UFE's events.
using UnityEngine;

public class PhysicsScript : MonoBehaviour
{
	// Positions this close to the ground count as standing on it (fighters are placed at y = 0.009).
	const float groundTolerance = 0.01f;

	public ControlsScript myControlsScript;
	public MoveSetScript myMoveSetScript;
	public GameObject character;
	public bool freeze;
	public float airTime;
	public bool isGroundBouncing;
	public bool isWallBouncing;
	public int wallBounceTimes;
	public bool isTakingOff;
	public bool isLanding;
	public int currentAirJumps;
	public BasicMoveInfo overrideStunAnimation;
	public float moveDirection;
	public float verticalForce;
	public float horizontalForce;
	public float verticalTotalForce;
	public int groundLayer;
	public int groundMask;
	public int plataformLayer;
	public int plataformMask;
	public int groundBounceTimes;
	public float appliedGravity;
	public bool isGrounded = true;

	UFE ufe;

	PhysicsData Data { get { return myControlsScript.myInfo.physics; } }

	public void Init(UFE ufe)
	{
		this.ufe = ufe;
		myControlsScript = GetComponent<ControlsScript>();
		character = myControlsScript.character;
		myMoveSetScript = character.GetComponent<MoveSetScript>();
		ResetWeight();
		isGrounded = transform.position.y <= groundTolerance;
	}

	public void ResetWeight()
	{
		appliedGravity = Data.weight * UFE.config.gravity;
	}

	public void ApplyNewWeight(float weight)
	{
		appliedGravity = weight * UFE.config.gravity;
	}

	// A fighter on the ground leaves it when something lifts it; only ApplyForces lands it again.
	public bool IsGrounded()
	{
		if (isGrounded && (transform.position.y > groundTolerance || verticalForce > 0)) isGrounded = false;
		return isGrounded;
	}

	public bool IsJumping() { return !isGrounded; }

	public bool IsMoving() { return moveDirection != 0; }

	// Seconds a fighter launched upwards with this force stays in the air under its current gravity.
	public float GetPossibleAirTime(float verticalForce)
	{
		return appliedGravity > 0 ? 2 * verticalForce / appliedGravity : 0;
	}

	public void ResetForces(bool resetHorizontal, bool resetVertical)
	{
		if (resetHorizontal) horizontalForce = 0;
		if (resetVertical) verticalForce = 0;
	}

	// x is along the given direction (1 = right), y upwards; an upward force lifts the fighter off the ground.
	public void AddForce(Vector2 force, int direction)
	{
		horizontalForce += force.x * direction;
		if (force.y == 0) return;
		verticalForce += force.y;
		verticalTotalForce = Mathf.Max(verticalForce, 0);
		if (verticalForce > 0) isGrounded = false;
	}

	public void ForceGrounded()
	{
		verticalForce = 0;
		verticalTotalForce = 0;
		airTime = 0;
		currentAirJumps = 0;
		isTakingOff = false;
		Vector3 p = transform.position;
		transform.position = new Vector3(p.x, 0, p.z);
		isGrounded = true;
		if (myControlsScript.currentState == PossibleStates.StraightJump || myControlsScript.currentState == PossibleStates.ForwardJump
			|| myControlsScript.currentState == PossibleStates.BackJump)
			myControlsScript.currentState = PossibleStates.Stand;
	}

	// facing is 1 when the fighter faces right; direction is the side it walks to.
	public void Move(int facing, int direction)
	{
		if (direction == 0 || freeze || !isGrounded) return;
		moveDirection = direction;
		bool forward = direction == facing;
		horizontalForce = direction * (forward ? Data.moveForwardSpeed : Data.moveBackSpeed);
		if (myControlsScript.currentSubState != SubStates.Stunned && myControlsScript.currentSubState != SubStates.Blocking)
			myControlsScript.currentSubState = forward ? SubStates.MovingForward : SubStates.MovingBack;
		BasicMoveInfo walk = forward ? myMoveSetScript.basicMoves.moveForward : myMoveSetScript.basicMoves.moveBack;
		if (myControlsScript.currentMove == null && walk.clip1 != null && !myMoveSetScript.IsBasicMovePlaying(walk))
		{
			myMoveSetScript.PlayBasicMove(walk);
			ufe.FireWalk(myControlsScript.myInfo);
		}
	}

	// A jump keeps the arc it took off with, so moving in the air only walks once the fighter is back on the ground.
	public void MoveOnAir(int facing, int direction)
	{
		if (isGrounded) Move(facing, direction);
	}

	// Takes off along the held direction; in the air it is an extra jump while the character has some left.
	public void Jump()
	{
		isTakingOff = false;
		if (currentAirJumps >= Mathf.Max(1, Data.multiJumps)) return;
		currentAirJumps++;
		isLanding = false;
		isGrounded = false;
		verticalForce = Data.jumpForce;
		verticalTotalForce = Data.jumpForce;
		int facing = -myControlsScript.mirror;
		int direction = myControlsScript.dirX > 0.5f ? 1 : myControlsScript.dirX < -0.5f ? -1 : 0;
		horizontalForce = direction * Data.jumpDistance;
		BasicMoveInfo jump;
		if (direction == 0)
		{
			myControlsScript.currentState = PossibleStates.StraightJump;
			jump = myMoveSetScript.basicMoves.jumpStraight;
			ufe.FireJumpStraight(myControlsScript.myInfo);
		}
		else
		{
			myControlsScript.currentState = direction == facing ? PossibleStates.ForwardJump : PossibleStates.BackJump;
			jump = direction == facing ? myMoveSetScript.basicMoves.jumpForward : myMoveSetScript.basicMoves.jumpBack;
		}
		ufe.FireJump(myControlsScript.myInfo);
		if (myControlsScript.currentMove == null && jump.clip1 != null) myMoveSetScript.PlayBasicMove(jump);
	}

	public void ApplyForces()
	{
		ApplyForces(null);
	}

	// A move playing in the air keeps its own animation; without one the jump turns into its fall at the top of the arc.
	public void ApplyForces(MoveInfo move)
	{
		if (freeze || !enabled) return;
		float dt = Time.fixedDeltaTime;
		Vector3 p = transform.position;
		p.x += horizontalForce * dt;

		StageInfo stage = ufe.GetStage();
		if (stage != null && (p.x < stage.leftBoundary || p.x > stage.rightBoundary))
		{
			p.x = Mathf.Clamp(p.x, stage.leftBoundary, stage.rightBoundary);
			if (!WallBounce()) horizontalForce = 0;
		}

		if (!isGrounded || verticalForce > 0)
		{
			isGrounded = false;
			float before = verticalForce;
			verticalForce -= appliedGravity * dt;
			p.y += verticalForce * dt;
			airTime += dt;
			myControlsScript.normalizedJumpArc = verticalTotalForce > 0
				? Mathf.Clamp01((verticalTotalForce - verticalForce) / (2 * verticalTotalForce)) : 1;
			if (p.y <= 0 && verticalForce <= 0)
			{
				p.y = 0;
				transform.position = p;
				Land(-verticalForce);
			}
			else
			{
				if (before > 0 && verticalForce <= 0) Fall(move);
				transform.position = p;
			}
		}
		else
		{
			verticalForce = 0;
			// Walking sets the speed for one step only; pushes slow down by the ground's friction.
			if (moveDirection != 0) horizontalForce = 0;
			else if (horizontalForce != 0)
			{
				float friction = (stage != null ? stage.groundFriction : Data.friction) * dt;
				horizontalForce = Mathf.Abs(horizontalForce) <= friction ? 0 : horizontalForce - Mathf.Sign(horizontalForce) * friction;
			}
			if (isLanding && !myMoveSetScript.IsBasicMovePlaying(myMoveSetScript.basicMoves.landing)) isLanding = false;
			transform.position = p;
		}
		moveDirection = 0;
	}

	void Fall(MoveInfo move)
	{
		ufe.FireFall(myControlsScript.myInfo);
		if (move != null || myControlsScript.currentSubState == SubStates.Stunned) return;
		BasicMoves moves = myMoveSetScript.basicMoves;
		BasicMoveInfo fall = myControlsScript.currentState == PossibleStates.ForwardJump ? moves.fallForward
			: myControlsScript.currentState == PossibleStates.BackJump ? moves.fallBack : moves.fallStraight;
		if (fall.clip1 != null) myMoveSetScript.PlayBasicMove(fall);
	}

	void Land(float impactSpeed)
	{
		isGrounded = true;
		verticalForce = 0;
		verticalTotalForce = 0;
		airTime = 0;
		currentAirJumps = 0;
		isTakingOff = false;
		myMoveSetScript.totalAirMoves = 0;
		myControlsScript.normalizedJumpArc = 0;
		BasicMoves moves = myMoveSetScript.basicMoves;
		Hit hit = myControlsScript.currentHit;

		if (myControlsScript.currentSubState == SubStates.Stunned)
		{
			BounceOptions bounce = UFE.config.groundBounceOptions;
			if (hit != null && hit.groundBounce && groundBounceTimes < bounce.maximumBounces && impactSpeed >= bounce.minimumBounceForce)
			{
				groundBounceTimes++;
				isGroundBouncing = true;
				ResetForces(hit.resetGroundBounceHorizontalPush, true);
				Vector2 force = hit.overrideForcesOnGroundBounce ? hit.groundBouncePushForce : new Vector2(0, impactSpeed * BounceFactor(bounce.bounceForce));
				AddForce(force, -myControlsScript.opControlsScript.mirror);
				PlayStunMove(moves.groundBounce);
				ufe.FireGroundBounce(myControlsScript.myInfo);
				return;
			}
			if (myControlsScript.currentState != PossibleStates.Down)
			{
				myControlsScript.currentState = PossibleStates.Down;
				PlayStunMove(isGroundBouncing ? moves.fallingFromGroundBounce : moves.fallingFromAirHit);
				if (!myControlsScript.isDead)
					myControlsScript.stunTime = UFE.config.knockDownOptions.air.knockedOutTime + UFE.config.knockDownOptions.air.standUpTime;
			}
			isGroundBouncing = false;
			groundBounceTimes = 0;
			ufe.FireLanding(myControlsScript.myInfo);
			return;
		}

		horizontalForce = 0;
		isGroundBouncing = false;
		groundBounceTimes = 0;
		isWallBouncing = false;
		wallBounceTimes = 0;
		myControlsScript.isAirRecovering = false;
		if (myControlsScript.currentState != PossibleStates.Down) myControlsScript.currentState = PossibleStates.Stand;
		if (myControlsScript.currentMove == null && moves.landing.clip1 != null)
		{
			myMoveSetScript.PlayBasicMove(moves.landing);
			isLanding = true;
		}
		ufe.FireLanding(myControlsScript.myInfo);
	}

	// A stunned fighter thrown into a wall by a wall-bounce hit comes back off it.
	bool WallBounce()
	{
		Hit hit = myControlsScript.currentHit;
		BounceOptions bounce = UFE.config.wallBounceOptions;
		if (myControlsScript.currentSubState != SubStates.Stunned || hit == null || !hit.wallBounce
			|| wallBounceTimes >= bounce.maximumBounces || Mathf.Abs(horizontalForce) < bounce.minimumBounceForce)
			return false;
		wallBounceTimes++;
		isWallBouncing = true;
		float away = -Mathf.Sign(horizontalForce);
		if (hit.overrideForcesOnWallBounce)
		{
			ResetForces(hit.resetWallBounceHorizontalPush, hit.resetWallBounceVerticalPush);
			horizontalForce = 0;
			AddForce(hit.wallBouncePushForce, (int)away);
		}
		else
		{
			horizontalForce = away * Mathf.Abs(horizontalForce) * BounceFactor(bounce.bounceForce);
		}
		PlayStunMove(isGrounded ? myMoveSetScript.basicMoves.standingWallBounce : myMoveSetScript.basicMoves.airWallBounce);
		ufe.FireWallBounce(myControlsScript.myInfo);
		return true;
	}

	void PlayStunMove(BasicMoveInfo basicMove)
	{
		if (basicMove == null || basicMove.clip1 == null) return;
		myMoveSetScript.PlayBasicMove(basicMove);
		myControlsScript.currentHitAnimation = basicMove.name;
	}

	static float BounceFactor(Sizes size)
	{
		return size == Sizes.None ? 0 : size == Sizes.Small ? 0.25f : size == Sizes.Medium ? 0.5f : 0.75f;
	}
}
