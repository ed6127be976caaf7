using UnityEngine;

/// <summary>
/// Dissolves a stage wall in as the fighter nearest it comes within distanceToStart.
/// </summary>
public class WallManager : MonoBehaviour {
	public float distanceToStart;

	public Renderer wallRenderer;
	private UFE ufe;
	private bool initialized = false;
	private ControlsScript[] controlsScript = new ControlsScript[2];
	private int playerUsed;
	private bool reset = false;

	public bool isLeft;

	/// <summary>
	/// Subscribes once; Finalize unsubscribes, so the wall reacts only to the first round.
	/// </summary>
	void Awake () {
		ufe = FindObjectOfType<UFE>();
		ufe.OnRoundBegins += Initialize;
		ufe.OnRoundEnds += Finalize;
		ufe.OnOpponentAdded += OpponentAdded;
	}

	void Update () {
		if (initialized) {
			CheckPlayerUsed();
			CheckPosition();
		}
	}

	void OpponentAdded (ControlsScript _controlsScript) {
		controlsScript[1] = _controlsScript;
	}

	/// <summary>
	/// The wall's side is taken from its x sign: for a left wall the fighter with smaller x is
	/// nearer, for a right wall the one with larger x.
	/// </summary>
	void CheckPlayerUsed () {
		if (controlsScript[0] != null && controlsScript[1] != null) {
			if (gameObject.transform.position.x < 0) {
				if (controlsScript[0].transform.position.x < controlsScript[1].transform.position.x) { // Si le premier personnage de l'equipe est le plus pres du mur
					playerUsed = 0;
				} else {
					playerUsed = 1;
				}
			} else {
				if (controlsScript[0].transform.position.x > controlsScript[1].transform.position.x) { // Si le premier personnage de l'equipe est le plus pres du mur
					playerUsed = 0;
				} else {
					playerUsed = 1;
				}
			}
		}
	}

	void CheckPosition () {
		if (controlsScript[0] != null && controlsScript[1] != null) {
			// Only the fighter nearest this wall drives the fade.
			float distance = Mathf.Abs(gameObject.transform.position.x - controlsScript[playerUsed].transform.position.x); // On check la distance
			if (distance < distanceToStart) { // Si le player actif est a distance de l'activation du mur
				var mpb = new MaterialPropertyBlock();
				mpb.Clear();
				// Linear fade: with distanceToStart 4 and distance 1, both properties become 0.75;
				// at distance 0 they reach 1.
				mpb.SetFloat("_dissolve_intensite", 1 - (distance / distanceToStart)); // Alors on le fait apparaitre par progression
				mpb.SetFloat("_Alpha", 1 - (distance / distanceToStart)); // Alors on le fait apparaitre par progression
				wallRenderer.SetPropertyBlock(mpb);
				if (reset) {
					reset = false;
				}
			} else {
				// Zeroing is written once after leaving range, not every frame; reset clears again
				// on re-entry.
				if (!reset) { // Si le player n'a pas ete desactive
					var mpb2 = new MaterialPropertyBlock();
					mpb2.Clear();
					mpb2.SetFloat("_dissolve_intensite", 0); // On le desactive
					mpb2.SetFloat("_Alpha", 0); // On le desactive
					wallRenderer.SetPropertyBlock(mpb2);
					reset = true;
				}
			}
		}
	}

	void Initialize (int newInt) {
		initialized = true;
		controlsScript[0] = ufe.GetPlayer1ControlsScript();
		controlsScript[1] = ufe.GetPlayer2ControlsScript();
		Positioning();
	}

	void Positioning () {
		if (isLeft) {
			// Set 0.3 units outside the stage boundary so the wall sits just beyond where fighters
			// can stand.
			gameObject.transform.position = new Vector3(ufe.GetStage().leftBoundary - 0.3f, gameObject.transform.position.y, gameObject.transform.position.z);
		} else {
			gameObject.transform.position = new Vector3(ufe.GetStage().rightBoundary + 0.3f, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}

	void Finalize (GutsCharacterInfo winner, GutsCharacterInfo loser) {
		initialized = false;
		ufe.OnRoundBegins -= Initialize;
		ufe.OnRoundEnds -= Finalize;
		ufe.OnOpponentAdded -= OpponentAdded;
	}
}
