/*
 * Moves a platform back and forth along movementPoints in local space on UFE's fixed-update event.
 * Movement starts when a game begins and stops when a round ends, and the handlers are removed in
 * OnDestroy.
 */
using UnityEngine;

public class PlatformScript : MonoBehaviour {
	private UFE ufe;
	public Vector3[] movementPoints;
	public bool isMoving;
	public int movementPointsCurrentPoint;
	bool going;
	float stopAtPointCooldown = 0;


	public bool horizontal;
	public int speed = 2;
	[HideInInspector] public int direction = 1;
	int nextDirection = 1;

	void Awake() {
		ufe = FindObjectOfType<UFE>();
		ufe.OnGameBegin += Initialize;
		ufe.OnRoundEnds += EndPlataform;
		ufe.OnFixedUpdate += DoFixedUpdate;
	}

	void OnDestroy() {
		ufe.OnGameBegin -= Initialize;
		ufe.OnRoundEnds -= EndPlataform;
		ufe.OnFixedUpdate -= DoFixedUpdate;
	}

	void DoFixedUpdate() {
		if (!isMoving) return;

		// Counts the 2-second pause down. On the first tick it is no longer positive, it applies
		// nextDirection and resets to 0, which lets movement resume on that same tick.
		if (stopAtPointCooldown > 0) {
			stopAtPointCooldown -= Time.fixedDeltaTime;
		} else if (stopAtPointCooldown != 0){
			direction = nextDirection;
			stopAtPointCooldown = 0;
		}

		if (stopAtPointCooldown == 0 && movementPointsCurrentPoint < movementPoints.Length) {
			transform.localPosition = Vector3.MoveTowards(transform.localPosition, movementPoints[movementPointsCurrentPoint], Time.fixedDeltaTime * speed);

			// Coming within 0.1 units counts as arrival. At either end going flips and direction
			// reads 0 during the pause, so with three points and the start at index 1 the targets
			// run 1, 0, 1, 2, 1, 0.
			if (Vector3.Distance(transform.localPosition, movementPoints[movementPointsCurrentPoint]) < 0.1f) {
				if(going) {
					if (movementPointsCurrentPoint == movementPoints.Length - 1) {
						going = false;
						direction = 0;
						nextDirection = -1;

						movementPointsCurrentPoint--;
						stopAtPointCooldown = 2f;
					} else {
						movementPointsCurrentPoint++;
						stopAtPointCooldown = 2f;
					}
				}
				else if (!going) {
					if (movementPointsCurrentPoint == 0) {
						going = true;
						direction = 0;
						nextDirection = 1;

						movementPointsCurrentPoint++;
						stopAtPointCooldown = 2f;
					} else {
						movementPointsCurrentPoint--;
						stopAtPointCooldown = 2f;
					}
				}
			}
		}
	}

	public void Initialize(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage) {
		isMoving = true;
		movementPointsCurrentPoint = 1;
	}

	private void EndPlataform(GutsCharacterInfo winner, GutsCharacterInfo loser) {
		isMoving = false;
	}
}
