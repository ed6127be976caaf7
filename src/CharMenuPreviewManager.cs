/*
 * Shows a 3D preview of the character each of two players highlights on the select screen, driven
 * by events from charSelectManager and FlowControl. usePoolMethod picks one of two strategies. In
 * pool mode, a prefab is fetched from poolmanager by an enum name built from the character name
 * and returned to the pool when the highlight changes. In load mode, each preview is loaded once
 * from Resources, cached per player and roster index, and then shown or hidden. currentCharName is
 * shared scratch state, so every name lookup sets it just before use. lastIndex records what each
 * player shows, and the exit and recycle paths act on it.
 */
using UnityEngine;
using System;
using System.Collections;
using CriMana;

public class CharMenuPreviewManager : MonoBehaviour {

  /// <summary>
  /// usePoolMethod chooses the strategy for every handler: true spawns and recycles pooled
  /// instances, while false loads each preview once and toggles it.
  /// </summary>
  [Header("Setup")]
  public bool usePoolMethod = false;

  [Header("References")]
  public ObjectPoolManager poolmanager;
  public CharSelectManager charSelectManager;
  /// <summary>
  /// There is one anchor per player, indexed by player number. Previews are placed at its position
  /// and rotation and parented to it.
  /// </summary>
  public Transform[] charTransform;

  /// <summary>
  /// go holds the transform of the preview shown most recently.
  /// </summary>
  private Transform go;
  /// <summary>
  /// SetCurrentCharName writes this field, and the next prefab or resource name is built from it.
  /// </summary>
  private string currentCharName;

  //POOL
  private GameObject[] charObjRecycle = new GameObject[2];
  /// <summary>
  /// lastIndex holds the roster index each player last showed. It starts at 0, so the first change
  /// hides or recycles slot 0 if that slot holds a preview.
  /// </summary>
  private int[] lastIndex = new int[2];

  //LOAD
  private GameObject[][] charPreviews = new GameObject[2][];
  /// <summary>
  /// The animator and loading arrays match charPreviews slot for slot. A true loading flag stops a
  /// second coroutine from starting for the same slot.
  /// </summary>
  private Animator[][] charPreviewsAnimators = new Animator[2][];
  private bool[][] charPreviewLoading = new bool[2][];
  
  /// <summary>
  /// This flag is set only in load mode, so a preview that finishes loading after the pick still
  /// plays its chosen state.
  /// </summary>
  private bool[] selected = new bool[2];

  /// <summary>
  /// One per player: a change to the index that player already shows is ignored until a select or
  /// deselect resets both to -1.
  /// </summary>
  private int[] _actualIndex = { -1, -1 };

  /// <summary>
  /// Allocates nine slots per player, matching the indices 0 to 8 that SetCurrentCharName names.
  /// </summary>
  void Start() {
    for (int i = 0; i < charPreviews.Length; i++) {
      charPreviews[i] = new GameObject[9];
      charPreviewsAnimators[i] = new Animator[9];
      charPreviewLoading[i] = new bool[9];
    }
  }

  /// <summary>
  /// Subscribes on every enable; OnDisable unsubscribes, so each enable holds one set of handlers.
  /// </summary>
  void OnEnable() {
    charSelectManager.OnChangeSelected += OnChangeSelected;
    charSelectManager.OnSelectButton += OnSelectButton;
    charSelectManager.OnDeselectButton += OnDeselectButton;
    // Entering the preview and moving the highlight share one handler, so both pass through the
    // same check for a repeated index.
    charSelectManager.OnCharPreviewEnter += OnChangeSelected;
    charSelectManager.OnStageSelect += OnExitState;
    // Closing the screen is handled as a deselect.
    charSelectManager.OnCloseScreen += OnDeselectButton;
    Singleton<FlowControl>.instance.OnExitState += OnExitState;
  }

  void OnDisable() {
    charSelectManager.OnChangeSelected -= OnChangeSelected;
    charSelectManager.OnSelectButton -= OnSelectButton;
    charSelectManager.OnDeselectButton -= OnDeselectButton;
    charSelectManager.OnCharPreviewEnter -= OnChangeSelected;
    charSelectManager.OnStageSelect -= OnExitState;
    charSelectManager.OnCloseScreen -= OnDeselectButton;
    // Unlike OnEnable, this null-checks the singleton before unsubscribing.
    if (Singleton<FlowControl>.instance != null) {
      Singleton<FlowControl>.instance.OnExitState -= OnExitState;
    }
  }

  /// <summary>
  /// Releases what the player last showed, shows the new index, then stores it in lastIndex. For
  /// example, if player 0 moves from 2 to 5 in load mode, slot 2 is hidden, slot 5 is loaded or
  /// reactivated, and lastIndex[0] becomes 5.
  /// </summary>
  public void OnChangeSelected(int _player, int _index) {
    
    if (_actualIndex[_player] == _index) {
      return;
    }

    _actualIndex[_player] = _index;

    if (usePoolMethod) {
      if (charObjRecycle[_player] != null) {
      // Uses the previous index's name so the pool key matches the instance being returned. The
      // slot is overwritten below rather than cleared here.
      SetCurrentCharName(lastIndex[_player]);
      poolmanager.RecicleObject((PrefabsEnum)Enum.Parse(typeof(PrefabsEnum), "char_" + currentCharName + "_preview"), charObjRecycle[_player].gameObject);
      }

      //PLAYER 2
      if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode && charObjRecycle[1] != null) {
        // In story mode, player 2's pooled preview is also returned on any change.
        SetCurrentCharName(lastIndex[1]);
        poolmanager.RecicleObject((PrefabsEnum)Enum.Parse(typeof(PrefabsEnum), "char_" + currentCharName + "_preview"), charObjRecycle[1].gameObject);
      }

    } else {
      // Hides rather than destroys, so the cached instance can be shown again without reloading.
      if (charPreviews[_player][lastIndex[_player]] != null) {
        charPreviews[_player][lastIndex[_player]].SetActive(false);
      }
    }

    SetCurrentCharName(_index);

    if (usePoolMethod) {
      //INSTANTIATE CHAR SELECTED
      go = (Transform)poolmanager.Instantiate((PrefabsEnum)Enum.Parse(typeof(PrefabsEnum), "char_" + currentCharName + "_preview"),
                                        charTransform[_player].position,
                                        charTransform[_player].rotation, typeof(Transform));
      go.SetParent(charTransform[_player]);
      charObjRecycle[_player] = go.gameObject;
    } else {
      // There are three cases: not loaded and not loading starts a load; loaded reactivates the
      // preview; still loading does nothing, and the coroutine shows the preview if it is still
      // current.
      if (charPreviews[_player][_index] == null && charPreviewLoading[_player][_index] != true) {
        StartCoroutine(LoadCharPreview(_player, _index));  
      } else if (charPreviews[_player][_index] != null){
        charPreviews[_player][_index].SetActive(true);
        go = charPreviews[_player][_index].transform;
        go.SetParent(charTransform[_player]);
      }
    }
    
    // This is set even while a load is pending, because the coroutine compares against it when
    // loading finishes.
    lastIndex[_player] = _index;
  }


  /// <summary>
  /// Maps roster indices 0 to 8 to names. Any other value, such as -1 or 9, gets the same name as
  /// index 0.
  /// </summary>
  void SetCurrentCharName(int value) {
    switch (value) {
      case 0:
        currentCharName = "Jack";
        break;
      case 1:
        currentCharName = "Maromba";
        break;
      case 2:
        currentCharName = "DBJudge";
        break;
      case 3:
        currentCharName = "Miranda";
        break;
      case 4:
        currentCharName = "Svet";
        break;
      case 5:
        currentCharName = "Risa";
        break;
      case 6:
        currentCharName = "Shao";
        break;
      case 7:
        currentCharName = "Samuel";
        break;
      case 8:
        currentCharName = "Ana";
        break;
      default:
        currentCharName = "Jack";
        break;
    }
  }

  /// <summary>
  /// The coroutine runs up to its first yield immediately, so it reads the currentCharName just set
  /// for this index. For example, index 3 loads Characters/Miranda/char_Miranda_preview.
  /// </summary>
  IEnumerator LoadCharPreview(int _player, int _index) {

    //LOAD CHARACTER RESSOURCES
    ResourceRequest request = Resources.LoadAsync("Characters/" + currentCharName + "/" + "char_" + currentCharName + "_preview" ,typeof(GameObject));

    // Marks the slot as loading before yielding, so repeated highlights during the load start no
    // second request.
    charPreviewLoading[_player][_index] = true;

    yield return request;

    // The preview is placed at the anchor but parented only if it is shown below.
    charPreviews[_player][_index] = Instantiate(request.asset as GameObject, charTransform[_player].position, charTransform[_player].rotation);
    charPreviewsAnimators[_player][_index] = charPreviews[_player][_index].GetComponentInChildren<Animator>();
    charPreviews[_player][_index].SetActive(false);

    // If the player has moved on during the load, the preview stays cached and hidden.
    if (lastIndex[_player] == _index) {
      charPreviews[_player][_index].SetActive(true);
      go = charPreviews[_player][_index].transform;
      go.SetParent(charTransform[_player]);

      // Replays a pick that happened while this preview was still loading.
      if (selected[_player]) {
        OnSelectButton(_player, _index);
      }
    }
  }

  /// <summary>
  /// Resets both players' guards, so the next highlight event re-shows a preview even for an
  /// unchanged index.
  /// </summary>
  public void OnSelectButton(int _player, int _index, Characters chars) {
    _actualIndex[0] = _actualIndex[1] = -1;
    Select(_player, _index);
  }

  /// <summary>
  /// The load coroutine calls this overload; it leaves the guards as they are.
  /// </summary>
  public void OnSelectButton(int _player, int _index) {
    Select(_player, _index);
  }

  /// <summary>
  /// Sets Chosen on the live pooled instance's animator, or on the cached animator in load mode.
  /// Only load mode records selected.
  /// </summary>
  private void Select(int _player, int _index) {
    if (usePoolMethod) {
      if (charObjRecycle[_player] != null && charObjRecycle[_player].GetComponentInChildren<Animator>() != null) {
        charObjRecycle[_player].GetComponentInChildren<Animator>().SetBool("Chosen", true);
      }
    } else {
      if (charPreviewsAnimators[_player][_index] != null) {
        charPreviewsAnimators[_player][_index].SetBool("Chosen", true);
      }
      selected[_player] = true;
    }
  }

  /// <summary>
  /// In vs-AI and training modes, this acts on player 2's preview whatever _player is, and in pool
  /// mode also recycles it. In other modes it acts on the calling player's preview. Every path then
  /// clears selected and both guards.
  /// </summary>
  public void OnDeselectButton(int _player, int _index) {

    print("OnDeselectButton");

    if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA || Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_TrainingMode) {
      //Player2
      if (usePoolMethod) {
        if (charObjRecycle[1] != null) {
          Animator anim = charObjRecycle[1].gameObject.GetComponentInChildren<Animator>();
          anim.SetTrigger("Deselected");
          anim.SetBool("Chosen", false);

          Recycle(1);
        }
      } else {
        // In load mode, _index picks player 2's cached slot.
        charPreviewsAnimators[1][_index].SetTrigger("Deselected");
        charPreviewsAnimators[1][_index].SetBool("Chosen", false);
      }

    } else {
      //CLOSING PREVIEW
      if (usePoolMethod) {
        if (charObjRecycle[_player] != null) {
          Animator anim = charObjRecycle[_player].gameObject.GetComponentInChildren<Animator>();
          anim.SetTrigger("Deselected");
          anim.SetBool("Chosen", false);  
        }
      } else {
        charPreviewsAnimators[_player][_index].SetTrigger("Deselected");
        charPreviewsAnimators[_player][_index].SetBool("Chosen", false);
      }
    }

    selected[_player] = false;
    _actualIndex[0] = _actualIndex[1] = -1;
  }

  /// <summary>
  /// The two overloads let one teardown serve events with and without a menu state argument. The
  /// argument is not read.
  /// </summary>
  public void OnExitState(MenuStates _type) {
    if (usePoolMethod) {
      RecycleAll();
    } else {
      DeactivatePreviews();
    }
  }

  public void OnExitState() {
    if (usePoolMethod) {
      RecycleAll();
    } else {
      DeactivatePreviews();
    }
  }

  /// <summary>
  /// Returns one player's pooled instance under the name of its lastIndex, then clears the slot so
  /// later null checks treat it as empty.
  /// </summary>
  void Recycle(int _index) {
     if (charObjRecycle[_index] != null) {
      SetCurrentCharName(lastIndex[_index]);
      poolmanager.RecicleObject((PrefabsEnum)Enum.Parse(typeof(PrefabsEnum), "char_" + currentCharName + "_preview"), charObjRecycle[_index].gameObject);
      charObjRecycle[_index] = null;
      }
  }

  /// <summary>
  /// Runs only while this object is active. It loops over charTransform's length while indexing the
  /// two-slot charObjRecycle, so it relies on there being at most two anchors.
  /// </summary>
  void RecycleAll() {
    if (gameObject.activeSelf) {
      for (int i = 0; i < charTransform.Length; i++) {
        if (charObjRecycle[i] != null) {
          SetCurrentCharName(lastIndex[i]);
          poolmanager.RecicleObject((PrefabsEnum)Enum.Parse(typeof(PrefabsEnum), "char_" + currentCharName + "_preview"), charObjRecycle[i].gameObject);
          charObjRecycle[i] = null;
        }
      }
    }
  }

  /// <summary>
  /// Only the last preview per player is hidden; other cached previews were already hidden by
  /// earlier changes.
  /// </summary>
  void DeactivatePreviews() {
    if (charPreviews[0][lastIndex[0]] != null) {
      charPreviews[0][lastIndex[0]].SetActive(false);
    } 

    if (charPreviews[1][lastIndex[1]] != null) {
      charPreviews[1][lastIndex[1]].SetActive(false);
    }
  }

  /// <summary>
  /// Removing a handler that is not subscribed has no effect on a C# event, so this is fine after
  /// OnDisable has already run.
  /// </summary>
  void OnDestroy() {
    charSelectManager.OnChangeSelected -= OnChangeSelected;
    charSelectManager.OnSelectButton -= OnSelectButton;
    charSelectManager.OnDeselectButton -= OnDeselectButton;
    charSelectManager.OnEnterScreen -= OnChangeSelected;
    charSelectManager.OnStageSelect -= OnExitState;
    if (Singleton<FlowControl>.instance != null) {
      Singleton<FlowControl>.instance.OnExitState -= OnExitState;
    }
    
  }
}
