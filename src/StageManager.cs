using UnityEngine;

public class StageManager : MonoBehaviour
{
	/// <summary>
	/// The name of the prefab that will be pre-instantiated at the beginning of the match. This prefab
	/// should be inside a Resources folder.
	/// </summary>
	public string poolPrefabName;
	
	private UFE ufe;
	
	/// <summary>
	/// Throws if no UFE object is in the scene when this awakes.
	/// </summary>
	void Awake() {
		//  Always keep a record of UFE. This instance will be used later to unsubscribe
		//  from an event.
		ufe = FindObjectOfType(typeof(UFE)) as UFE;
		// Subscribe to the required events.
		ufe.OnGameBegin += InitializeStagePool;
	}
	
	/// <summary>
	/// Initializes the pool of game objects that'll remain inactive until needed.
	/// </summary>
	/// <param name="player1">Player1.</param>
	/// <param name="player2">Player2.</param>
	/// <param name="stage">Stage.</param>
	void InitializeStagePool(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage) {
		// Pre-instantiate a pool of game objects.
		Singleton<PoolController>.instance.InstantiatePool(poolPrefabName, 3);
	}
	
	/// <summary>
	/// Uses the reference kept in Awake so the handler is removed from the same UFE instance.
	/// </summary>
	void OnDestroy() {
		// Unsubscribe from the events.
		ufe.OnGameBegin -= InitializeStagePool;
	}
}
