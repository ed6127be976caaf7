/*
 * Builds the set of camera-path objects for a match and rebuilds it when UFE adds an opponent.
 * InstantiateCameraPaths either clones the flat cameraPaths array, or gathers the general list
 * plus the lists for both fighters' characters and the active scene, and keeps every clone in
 * currentCameraPathInstances. OpponentAdded destroys those clones and runs the same build again
 * with the CameraControl saved by the first call. ClearNulls strips empty entries from the
 * editable lists.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class CameraPathManager : MonoBehaviour
{
    public GameObject[] cameraPaths;
    UFE ufe;
    CameraControl cameraControl;

    [Header("Options")]
    public bool useOldCameraPaths = true;
    [Header("General Camera Paths")]
    public List<GameObject> general = new List<GameObject>();
    [Header("Stage Camera Paths")]
    public List<GameObject> lastResort = new List<GameObject>();
    public List<GameObject> goryland = new List<GameObject>();
    public List<GameObject> vipGig = new List<GameObject>();
    public List<GameObject> crimsonStreet = new List<GameObject>();
    public List<GameObject> troningStage = new List<GameObject>();
    public List<GameObject> tutorialStage = new List<GameObject>();
    [Header("Character Camera Paths")]
    public List<GameObject> jack = new List<GameObject>();
    public List<GameObject> maromba = new List<GameObject>();
    public List<GameObject> miranda = new List<GameObject>();
    public List<GameObject> svet = new List<GameObject>();
    public List<GameObject> risa = new List<GameObject>();
    public List<GameObject> sam = new List<GameObject>();
    public List<GameObject> shao = new List<GameObject>();
    public List<GameObject> anita = new List<GameObject>();
    public List<GameObject> dbJudge = new List<GameObject>();

    List<GameObject> currentStage = new List<GameObject>();
    List<GameObject> currentP1 = new List<GameObject>();
    List<GameObject> currentP2 = new List<GameObject>();
    List<GameObject> currentCameraPathInstances = new List<GameObject>();

    void Awake()
    {
        ufe = FindObjectOfType<UFE>();
        // A UFE object must be in the scene at Awake; the handler is removed in OnDestroy.
        ufe.OnOpponentAdded += new UFE.AdditionalOpponentHandler(OpponentAdded);
    }

    void OnDestroy()
    {
        ufe.OnOpponentAdded -= new UFE.AdditionalOpponentHandler(OpponentAdded);
    }

    public void OpponentAdded(ControlsScript controlsScript)
    {
        for (int i = 0; i < currentCameraPathInstances.Count; i++)
        {
            Object.Destroy(currentCameraPathInstances[i]);
        }

        currentCameraPathInstances.Clear();
        print("RE INITIALIZING CAMERAS!");
        // Uses the cameraControl stored by InstantiateCameraPaths, so that method must have run
        // before any opponent is added.
        cameraControl.InitializeCameraPaths(InstantiateCameraPaths(cameraControl));
    }

    public GameObject[] InstantiateCameraPaths(CameraControl _camControl)
    {
        cameraControl = _camControl;

        // The lists are chosen before the branch, so both players' controls scripts must exist
        // even in old-path mode.
        currentP1 = FilterChar(ufe.GetPlayer1ControlsScript().myInfo.characterID);
        currentP2 = FilterChar(ufe.GetPlayer2ControlsScript().myInfo.characterID);
        // The stage list comes from the active scene's name, not from a Stages value.
        currentStage = FilterStageDebug(SceneManager.GetActiveScene().name);

        if (useOldCameraPaths)
        {
            for (int i = 0; i < cameraPaths.Length; i++)
            {
                if (cameraPaths[i] != null)
                {
                    currentCameraPathInstances.Add(Instantiate(cameraPaths[i]));
                }
            }
        }
        else
        {
            for (int i = 0; i < general.Count; i++)
            {
                currentCameraPathInstances.Add(Instantiate(general[i]));
            }

            for (int i = 0; i < currentP1.Count; i++)
            {
                currentCameraPathInstances.Add(Instantiate(currentP1[i]));
            }

            // When both players use the same character, that character's paths are cloned only
            // once.
            if (ufe.GetPlayer1ControlsScript().myInfo.characterID != ufe.GetPlayer2ControlsScript().myInfo.characterID)
            {
                for (int i = 0; i < currentP2.Count; i++)
                {
                    currentCameraPathInstances.Add(Instantiate(currentP2[i]));
                }
            }

            for (int i = 0; i < currentStage.Count; i++)
            {
                currentCameraPathInstances.Add(Instantiate(currentStage[i]));
            }
        }

        // The instance list is cleared only in OpponentAdded, so the returned array holds every
        // clone made since the last clear.
        return currentCameraPathInstances.ToArray();
    }

    List<GameObject> FilterChar(Characters _char)
    {
        switch (_char)
        {
            // None and any unlisted character fall back to Jack's list.
            case Characters.None: return jack;
            case Characters.Jack: return jack;
            case Characters.Maromba: return maromba;
            case Characters.Svet: return svet;
            case Characters.Miranda: return miranda;
            case Characters.Risa: return risa;
            case Characters.Samuel: return sam;
            case Characters.Shao: return shao;
            case Characters.Ana: return anita;
            case Characters.DBJudge: return dbJudge;
        }
        return jack;
    }

    List<GameObject> FilterStage(Stages _stage)
    {
        switch (_stage)
        {
            // None and any unlisted stage fall back to the LastResort list.
            case Stages.None: return lastResort;
            case Stages.LastResort: return lastResort;
            case Stages.TroningStage: return troningStage;
            case Stages.TutorialStage: return tutorialStage;
            case Stages.Goryland: return goryland;
            case Stages.VIPGig: return vipGig;
            case Stages.CrimsonStreet: return crimsonStreet;
        }
        return lastResort;
    }

    List<GameObject> FilterStageDebug(string _stage) {
        // Scene names must match exactly, including case; e.g. a scene named "VIPGig" would not
        // match "VIPGIG" and would get lastResort.
        switch (_stage) {
            case "LastResort": return lastResort;
            case "TroningStage": return troningStage;
            case "TutorialStage": return tutorialStage;
            case "Goryland": return goryland;
            case "VIPGIG": return vipGig;
            case "CrimsonStreet": return crimsonStreet;
        }
        return lastResort;
    }

    public void ClearNulls()
    {
        RemoveNull(general);
        RemoveNull(lastResort);
        RemoveNull(goryland);
        RemoveNull(troningStage);
        RemoveNull(vipGig);
        RemoveNull(tutorialStage);
        RemoveNull(crimsonStreet);
        RemoveNull(jack);
        RemoveNull(maromba);
        RemoveNull(miranda);
        RemoveNull(svet);
        RemoveNull(risa);
        RemoveNull(sam);
        RemoveNull(shao);
        RemoveNull(anita);
        RemoveNull(dbJudge);
    }

    void RemoveNull(List<GameObject> _list)
    {
        for (int i = 0; i < _list.Count; i++)
        {
            if (_list[i] == null)
            {
                _list.RemoveAt(i);
                // Stepping back after a removal rechecks the slot that the next item shifted into;
                // e.g. [a, null, null, b] becomes [a, b] rather than keeping the second null.
                i--;
            }
        }
    }
}
