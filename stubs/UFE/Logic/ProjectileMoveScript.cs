// Stand-in for UFE's ProjectileMoveScript: a cast projectile. Each fixed step it flies by its speed along its angle
// (towards where its thrower faced), tests its hurt box against the opponent's hit boxes (and, for ProximityAny, its
// thrower's once it has left them) and on contact lands its hit, blocked or not, then goes back to its pool; at the
// end of its duration it goes back too, a Timed one landing its hit first if it touches the opponent then.
using System;
using UnityEngine;

public class ProjectileMoveScript : MonoBehaviour
{
	public Projectile data;
	public MoveInfo currentMove;
	public int mirror;
	public ControlsScript myControlsScript;
	public ControlsScript opControlsScript;
	public HitBoxesScript myHitBoxesScript;
	public HitBoxesScript opHitBoxesScript;
	public bool destroyMe;

	UFE ufe;
	float timeAlive;
	bool leftThrower;
	bool destroyed;

	public void InitializeUFE(UFE ufe)
	{
		this.ufe = ufe;
	}

	public bool IsDestroyed()
	{
		return destroyed;
	}

	public void DoFixedUpdate()
	{
		if (destroyed) return;
		if (destroyMe)
		{
			Recycle();
			return;
		}
		float dt = Time.fixedDeltaTime;
		timeAlive += dt;
		float angle = data.directionAngle * Mathf.Deg2Rad;
		transform.position += new Vector3(Mathf.Cos(angle) * -mirror, Mathf.Sin(angle), 0) * (data.speed * dt);

		bool timedOut = timeAlive >= data.duration;
		if (data.triggerType != ProjectileTriggerType.Timed || timedOut)
		{
			if (TryHit(opHitBoxesScript, opControlsScript, myControlsScript)) return;
			if (data.triggerType == ProjectileTriggerType.ProximityAny && myHitBoxesScript != null)
			{
				if (leftThrower && TryHit(myHitBoxesScript, myControlsScript, opControlsScript)) return;
				leftThrower = leftThrower || Touching(myHitBoxesScript).Length == 0;
			}
		}
		if (timedOut) Recycle();
	}

	Vector3[] Touching(HitBoxesScript target)
	{
		data.hurtBox.position = transform.position;
		return target.TestCollision(new HurtBox[] { data.hurtBox }, HitConfirmType.Hit, currentMove != null && currentMove.gutsMove, true);
	}

	bool TryHit(HitBoxesScript target, ControlsScript defender, ControlsScript attacker)
	{
		if (target == null || defender == null) return false;
		Vector3[] location = Touching(target);
		if (location.Length == 0) return false;

		Hit hit = data.hit;
		hit.isProjectile = true;
		hit.thisMove = currentMove;
		string particle;
		float particleTime;
		if (defender.currentSubState != SubStates.Stunned && defender.currentMove == null && defender.isBlocking
			&& defender.TestBlockStances(hit.hitType) && !hit.unblockable)
		{
			defender.GetHitBlocking(hit, 0, location);
			if (attacker != null) attacker.AddGauge(data.gaugeGainOnBlock);
			defender.AddGauge(data.opGaugeGainOnBlock);
			particle = data.particleNameOnBlock;
			particleTime = data.particleTimeOnBlock;
		}
		else
		{
			defender.GetHit(hit, 0, location);
			if (attacker != null) attacker.AddGauge(data.gaugeGainOnHit);
			defender.AddGauge(data.opGaugeGainOnHit);
			particle = data.particleNameOnHit;
			particleTime = data.particleTimeOnHit;
		}
		if (!string.IsNullOrEmpty(particle))
			Singleton<PoolController>.instance.InstantiateThenRecycle((PrefabsEnum)Enum.Parse(typeof(PrefabsEnum), particle), PoolIndex,
				transform.position, Vector3.one, particleTime);
		Recycle();
		return true;
	}

	// Projectiles of usable objects come from pool 3; the others from the pool of the player they were spawned for.
	int PoolIndex
	{
		get { return data.poolType == ProjectilePoolType.UsableObject ? 3 : data.originalPlayer; }
	}

	void Recycle()
	{
		destroyed = true;
		destroyMe = false;
		Singleton<PoolController>.instance.RecycleProjectile((PrefabsEnum)Enum.Parse(typeof(PrefabsEnum), data.projectileName), PoolIndex,
			gameObject, this);
	}
}
