/*
 * When the game begins, activates the hazard object group that matches the chosen hazard level,
 * and answers distance queries from either player to those objects. It also loads sound banks on
 * demand for an object type and unloads them when a round ends or this component is destroyed.
 * InitializeObjects fills usableObjects, and both query methods read it. The flags _active,
 * peopleSB and mcFlySB record what is loaded, so each bank is loaded and unloaded at most once per
 * cycle.
 */
using UnityEngine;

public class UsableObjectsManager : MonoBehaviour
{
    #region Variables

    [Header("References")]
    public GameObject easyObjects;

    public GameObject mediumObjects;

    public GameObject hardObjects;

    private UsableObject[] usableObjects = new UsableObject[0];
    private UFE ufe;
    private bool peopleSB = false, mcFlySB = false, _active = false;

    #endregion Variables

    #region Initialize

    private void Awake()
    {
        ufe = FindObjectOfType<UFE>();
        // Subscribed in Awake so the handlers exist before the game begins; both are removed in
        // OnDestroy.
        ufe.OnGameBegin += Initialize;
        ufe.OnRoundEnds += UnloadBanks;
    }

    private void Initialize(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        FrameLog.Log("UsableObjectManager.Start" + Singleton<FlowControl>.instance.hazardLevel);
        // A level with no case, or a null group, leaves usableObjects as it was, which starts
        // empty.
        switch (Singleton<FlowControl>.instance.hazardLevel)
        {
            case HazardLevel.Easy:
                if (easyObjects != null)
                {
                    InitializeObjects(easyObjects);
                }
                break;

            case HazardLevel.Medium:
                if (mediumObjects != null)
                {
                    InitializeObjects(mediumObjects);
                }
                break;

            case HazardLevel.Hard:
                if (hardObjects != null)
                {
                    InitializeObjects(hardObjects);
                }
                break;
        }
    }

    private void InitializeObjects(GameObject gameObject)
    {
        gameObject.SetActive(true);
        // The group is activated first because GetComponentsInChildren, called without
        // includeInactive, skips inactive children. The array is then replaced by the group's
        // objects.
        usableObjects = gameObject.GetComponentsInChildren<UsableObject>();

        for (int i = 0; i < usableObjects.Length; i++)
        {
            usableObjects[i].Initialize();
        }
    }

    #endregion Initialize

    #region Observations

    /// <summary>
    /// Returns 0 as soon as the player is within any object's own distanceToUse, and 1 otherwise,
    /// including when there are no objects. A _playerNum of 1 selects player one, and any other
    /// value selects player two.
    /// </summary>
    public float GetInRangeObjectPlayer(int _playerNum)
    {
        Transform playerTransform;
        if (_playerNum == 1)
        {
            playerTransform = ufe.GetPlayer1ControlsScript().gameObject.transform;
        }
        else
        {
            playerTransform = ufe.GetPlayer2ControlsScript().gameObject.transform;
        }

        if (usableObjects.Length > 0)
        {
            for (int i = 0; i < usableObjects.Length; i++)
            {
                if (Vector3.Distance(usableObjects[i].transform.position, playerTransform.position) <= usableObjects[i].distanceToUse)
                {
                    return 0f;
                }
            }

            return 1f;
        }

        return 1f;
    }

    public float GetNearestObjectPlayer(int _playerNum)
    {
        Transform playerTransform;
        if (_playerNum == 1)
        {
            playerTransform = ufe.GetPlayer1ControlsScript().gameObject.transform;
        }
        else
        {
            playerTransform = ufe.GetPlayer2ControlsScript().gameObject.transform;
        }

        if (usableObjects.Length > 0)
        {
            // Starts at float.MaxValue, so the first object's distance always replaces it.
            float shortestDist = float.MaxValue;
            bool alive = false;
            for (int i = 0; i < usableObjects.Length; i++)
            {
                    alive = true;
                    if (shortestDist > Vector3.Distance(usableObjects[i].transform.position, playerTransform.position))
                    {
                        shortestDist = Vector3.Distance(usableObjects[i].transform.position, playerTransform.position);
                    }
            }

            if (alive)
            {
                // The nearest distance is divided by roundOptions.maxDistance and clamped to the
                // range 0 to 1. For example, 3 units with a maxDistance of 12 gives 0.25, and 20
                // units gives 1.
                return Mathf.Clamp01(shortestDist / UFE.config.roundOptions.maxDistance);
            }
            else
            {
                return 1.1f;
            }
        }
        else
        {
            // With no objects the result is 1.1, which lies outside the 0 to 1 range of real
            // distances.
            return 1.1f;
        }
    }

    #endregion Observations

    #region SoundManagement

    /// <summary>
    /// _active is set for any type, even one with no case, so that Unload runs its checks. Each
    /// bank loads only while its flag is clear.
    /// </summary>
    public void LoadSoundbank(UsableObjectsType _type)
    {
        _active = true;
        switch (_type)
        {
            case UsableObjectsType.CivilianBoat:
                //PERSONE
                if (peopleSB == false)
                {
                    peopleSB = true;
                    AkBankManager.LoadBank("gp_hazard_people", false, false);
                }

                //DELOREAN
                if (mcFlySB == false)
                {
                    mcFlySB = true;
                    AkBankManager.LoadBank("gp_hazard_mcfly", false, false);
                }
                break;
        }
    }

    private void UnloadBanks(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        Unload();
    }

    private void Unload()
    {
        // Nothing to unload unless LoadSoundbank has run since the last unload.
        if (!_active)
            return;
        // The load flags are cleared after this, so LoadSoundbank will load these banks again.
        _active = false;
        //People
        if (peopleSB == true)
        {
            AkBankManager.UnloadBank("gp_hazard_people");
            peopleSB = false;
        }

        //DELOREAN
        if (mcFlySB == true)
        {
            AkBankManager.UnloadBank("gp_hazard_mcfly");
            mcFlySB = false;
        }
    }

    private void OnDestroy()
    {
        // Removes both handlers added in Awake, then releases any banks still loaded.
        ufe.OnGameBegin -= Initialize;
        ufe.OnRoundEnds -= UnloadBanks;
        Unload();
    }

    #endregion SoundManagement
}
