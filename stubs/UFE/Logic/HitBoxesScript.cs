// Stand-in for UFE's HitBoxesScript: a character's hit boxes, circles of radius collisionBoxSize at the Transform each box
// follows (the character's own when it has none); TestCollision reports real overlaps in the x-y plane (x-y-z with
// detect3D_Hits) with an attacker's hurt boxes or block area (circles or rectangles, offsets flipped to the side the
// character faces) and with another character's hit boxes; hidden boxes, boxes of hidden limbs and noCollider boxes
// take no part.
using UnityEngine;

public class HitBoxesScript : MonoBehaviour
{
	public CollisionType[] collisionTypes = new CollisionType[0];
	public Texture2D rectTexture;
	public BlockArea blockableArea;
	public ControlsScript controlsScript;
	public MoveSetScript myMoveSetScript;
	public Renderer characterRenderer;
	public HitBox[] hitBoxes = new HitBox[0];
	public HurtBox[] activeHurtBoxes;
	public HitBox[] armLeftHitboxes = new HitBox[0];
	public HitBox[] armRightHitboxes = new HitBox[0];
	public HitBox[] legLeftHitboxes = new HitBox[0];
	public HitBox[] legRightHitboxes = new HitBox[0];
	public bool isHit;
	public HitConfirmType hitConfirmType;
	public float collisionBoxSize;
	public bool previewInvertRotation;
	public bool previewMirror;
	public bool currentMirror;
	public bool rectangleHitBoxLocationTest;
	public bool armLeftHidden;
	public bool armRightHidden;
	public bool legLeftHidden;
	public bool legRightHidden;

	HitBox strokeHitBox;

	// The move set is added to the character after its hit boxes, so it is looked up at Start.
	void Start()
	{
		if (myMoveSetScript == null) myMoveSetScript = GetComponent<MoveSetScript>();
		if (characterRenderer == null) characterRenderer = GetComponentInChildren<Renderer>();
	}

	HitBox Find(BodyPart bodyPart)
	{
		foreach (HitBox hitBox in hitBoxes)
			if (hitBox != null && hitBox.bodyPart == bodyPart) return hitBox;
		return null;
	}

	Vector3 Centre(HitBox hitBox)
	{
		return hitBox.position != null ? hitBox.position.position : transform.position;
	}

	// Vector3.zero when the character has no hit box for that body part.
	public Vector3 GetPosition(BodyPart bodyPart)
	{
		HitBox hitBox = Find(bodyPart);
		return hitBox != null ? Centre(hitBox) : Vector3.zero;
	}

	public Transform GetTransform(BodyPart bodyPart)
	{
		HitBox hitBox = Find(bodyPart);
		return hitBox != null && hitBox.position != null ? hitBox.position : transform;
	}

	// The box struck by the last hit that connected, else the first box.
	public HitBox GetStrokeHitBox()
	{
		if (strokeHitBox != null) return strokeHitBox;
		return hitBoxes.Length > 0 ? hitBoxes[0] : null;
	}

	// The character's extent in the x-y plane: the rectangle around all its hit boxes.
	public Rect GetBounds()
	{
		bool any = false;
		float xMin = 0, yMin = 0, xMax = 0, yMax = 0;
		foreach (HitBox hitBox in hitBoxes)
		{
			if (hitBox == null) continue;
			Vector3 c = Centre(hitBox);
			if (!any || c.x - collisionBoxSize < xMin) xMin = c.x - collisionBoxSize;
			if (!any || c.y - collisionBoxSize < yMin) yMin = c.y - collisionBoxSize;
			if (!any || c.x + collisionBoxSize > xMax) xMax = c.x + collisionBoxSize;
			if (!any || c.y + collisionBoxSize > yMax) yMax = c.y + collisionBoxSize;
			any = true;
		}
		if (!any) return new Rect(transform.position.x, transform.position.y, 0, 0);
		return new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
	}

	public void HideHitBoxes(bool hide)
	{
		foreach (HitBox hitBox in hitBoxes)
			if (hitBox != null) hitBox.state = hide ? 1 : 0;
	}

	// The boxes named by body part (a move's data lists them) are hidden or shown on this character.
	public void HideHitBoxes(HitBox[] boxes, bool hide)
	{
		if (boxes == null) return;
		foreach (HitBox box in boxes)
		{
			if (box == null) continue;
			foreach (HitBox hitBox in hitBoxes)
				if (hitBox != null && hitBox.bodyPart == box.bodyPart) hitBox.state = hide ? 1 : 0;
		}
	}

	public void DeactivateAllHitBoxes()
	{
		HideHitBoxes(true);
	}

	public void InvertHitBoxes(bool mirror)
	{
		currentMirror = mirror;
	}

	public void ResetHit()
	{
		isHit = false;
	}

	bool Active(int index)
	{
		HitBox hitBox = hitBoxes[index];
		if (hitBox == null || hitBox.state != 0) return false;
		if (hitBox.position != null && !hitBox.position.gameObject.activeInHierarchy) return false;
		if (index < collisionTypes.Length && collisionTypes[index] == CollisionType.noCollider) return false;
		if ((armLeftHidden && System.Array.IndexOf(armLeftHitboxes, hitBox) >= 0)
			|| (armRightHidden && System.Array.IndexOf(armRightHitboxes, hitBox) >= 0)
			|| (legLeftHidden && System.Array.IndexOf(legLeftHitboxes, hitBox) >= 0)
			|| (legRightHidden && System.Array.IndexOf(legRightHitboxes, hitBox) >= 0)) return false;
		return true;
	}

	// The facing that flips an attacker's offsets: -1 when this character stands on the left.
	int Mirror
	{
		get { return controlsScript != null ? controlsScript.mirror : (currentMirror ? 1 : -1); }
	}

	// How deep this character's boxes overlap the other character's (0 when they do not touch).
	public float TestCollision(HitBox[] opHitBoxes)
	{
		float deepest = 0;
		if (!enabled || opHitBoxes == null) return deepest;
		for (int i = 0; i < hitBoxes.Length; i++)
		{
			if (!Active(i)) continue;
			foreach (HitBox other in opHitBoxes)
			{
				if (other == null || other.state != 0 || other.position == null) continue;
				float depth = 2 * collisionBoxSize - Distance(Centre(hitBoxes[i]), other.position.position);
				if (depth > deepest) deepest = depth;
			}
		}
		return deepest;
	}

	// The hazard flag changes nothing in the test.
	public Vector3[] TestCollision(HurtBox[] hurtBoxes, HitConfirmType hitConfirmType, bool gutsMove, bool hasHitCounterMode, bool hazard = false)
	{
		this.hitConfirmType = hitConfirmType;
		if (hurtBoxes != null)
			foreach (HurtBox hurtBox in hurtBoxes)
			{
				if (hurtBox == null) continue;
				Vector3[] location = Test(hurtBox.shape, hurtBox.rect, hurtBox.radius, hurtBox.offSet, hurtBox.position,
					hurtBox.followXBounds, hurtBox.followYBounds, hurtBox.rendererBounds);
				if (location.Length > 0) return location;
			}
		return new Vector3[0];
	}

	public Vector3[] TestCollision(BlockArea blockArea, bool gutsMove)
	{
		if (blockArea == null) return new Vector3[0];
		// An area that follows bounds follows those of the attacker, this character's opponent.
		ControlsScript attacker = controlsScript != null ? controlsScript.opControlsScript : null;
		Rect bounds = attacker != null ? attacker.GetHitBoxesScript().GetBounds() : GetBounds();
		return Test(blockArea.shape, blockArea.rect, blockArea.radius, blockArea.offSet, blockArea.position,
			blockArea.followXBounds, blockArea.followYBounds, bounds);
	}

	// The first active box that touches the area gives the locations: that box (as armour and as struck box) and the
	// area's point nearest to it.
	Vector3[] Test(HitBoxShape shape, Rect rect, float radius, Vector2 offSet, Vector3 position, bool followX, bool followY, Rect bounds)
	{
		if (!enabled) return new Vector3[0];
		int mirror = Mirror;
		Vector3 circleCentre = new Vector3(position.x + offSet.x * mirror, position.y + offSet.y, position.z);
		float xMin = mirror > 0 ? rect.xMin : -rect.xMax, xMax = mirror > 0 ? rect.xMax : -rect.xMin;
		xMin += position.x; xMax += position.x;
		float yMin = position.y + rect.yMin, yMax = position.y + rect.yMax;
		if (followX) { xMin = bounds.xMin; xMax = bounds.xMax; }
		if (followY) { yMin = bounds.yMin; yMax = bounds.yMax; }

		for (int i = 0; i < hitBoxes.Length; i++)
		{
			if (!Active(i)) continue;
			Vector3 centre = Centre(hitBoxes[i]);
			Vector3 nearest;
			float reach;
			if (shape == HitBoxShape.circle)
			{
				nearest = circleCentre;
				reach = radius + collisionBoxSize;
			}
			else
			{
				nearest = new Vector3(Mathf.Clamp(centre.x, xMin, xMax), Mathf.Clamp(centre.y, yMin, yMax), centre.z);
				reach = collisionBoxSize;
			}
			if (Distance(centre, nearest) > reach) continue;
			strokeHitBox = hitBoxes[i];
			return new Vector3[] { centre, centre, nearest };
		}
		return new Vector3[0];
	}

	static float Distance(Vector3 a, Vector3 b)
	{
		if (UFE.config != null && UFE.config.detect3D_Hits) return Vector3.Distance(a, b);
		return Vector2.Distance(new Vector2(a.x, a.y), new Vector2(b.x, b.y));
	}
}
