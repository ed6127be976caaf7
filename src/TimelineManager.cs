using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*
 * Description
 * Script responsible to manage the actions that are happening in the match.
 */

public class TimelineManager : MonoBehaviour {

    #region Vars
    //Getting access to UFE
    private UFE ufe;
    /// <summary>
    /// Only used for subscribing in Start and unsubscribing in OnDestroy; a null manager is allowed
    /// and simply skipped.
    /// </summary>
    private HostInterventionManager hostInterventionManager;
    private HostInterventionScript hostInterventionScript;
    //Get the enum type
    public enum ActionType
    {
        /// <summary>
        /// Hazard dismemberments are recorded under DismemberAction too; they differ only by the
        /// hazard ID stored in the DismemberObject.
        /// </summary>
        DismemberAction,
        HealAction,
        HostIntervention,
        DodgeAction
    };
    //Create a queue to pass information to the script that is
    //waiting to catch the action.
    private List<ActionType> ActionList;
    /// <summary>
    /// Each queue holds details for one ActionType, in the same order as that type's entries in
    /// ActionList.
    /// </summary>
    private Queue<DismemberObject> DismemberQueue;
    private Queue<HealObject> HealQueue;
    private Queue<HostInterventionObject> HostInterQueue;
    private Queue<DodgeObject> DodgeQueue;
    #endregion

    #region Class Methods

    /*
     *Funtion: Get Functions (getdismemberQueue, getHealQueue)
     *Description: Functions that return the queue requested when called.
     */
    public List<ActionType> GetActionList()
    {
        // Returns the live list, so entries removed or added by a caller change what every other
        // reader sees. Nothing here ever removes entries, so it keeps growing for the life of this
        // object.
        return ActionList;
    }
    public Queue<DismemberObject> GetDismemberQueue()
    {
        return DismemberQueue;
    }
    public DismemberObject GetDismemberObject()
    {
        // The Get...Object methods dequeue, so each recorded event is handed out only once; an
        // empty queue gives null instead of the exception Dequeue would throw.
        if(DismemberQueue.Count > 0)
        { 
        return DismemberQueue.Dequeue();
        }
        else
        {
        return null;
        }
    }
    public Queue<HealObject> GetHealQueue()
    {
        return HealQueue;
    }
    public HealObject GetHealObject()
    {
        if (HealQueue.Count > 0)
        {
            return HealQueue.Dequeue();
        }
        else
        {
            return null;
        }
    }
    public Queue<HostInterventionObject> GetHostInterQueue()
    {
        return HostInterQueue;
    }
    public HostInterventionObject GetHostInterventionObject()
    {
        if (HostInterQueue.Count > 0)
        {
            return HostInterQueue.Dequeue();
        }
        else
        {
            return null;
        }
    }
    public Queue<DodgeObject> GetDodgeQueue()
    {
        return DodgeQueue;
    }
    public DodgeObject GetDodgeObject()
    {
        if (DodgeQueue.Count > 0)
        {
            return DodgeQueue.Dequeue();
        }
        else
        {
            return null;
        }
    }
    #endregion

    #region Class Events

    /*
     *Funtion: Start
     *Description: Method called before first frame of unity. It used to
     *              anchor the methods of UFE class over the evens and create instaces
     *              of used aspect such as queues and actions list.
     */
    private void Start()
    {
        //Get reference to UFE.
        ufe = FindObjectOfType<UFE>();

        //Get instance of Host Intervention manager
        hostInterventionManager = FindObjectOfType<HostInterventionManager>();

        //Add UFE methods to this event
        ufe.OnDismemberType += Ufe_OnDismemberType;
        // Hazard kills use a separate UFE event but feed the same DismemberQueue as fighter
        // dismemberments.
        ufe.OnHazardDismemberType += Ufe_OnHazardDismemberType;
        ufe.OnHealing += Ufe_OnHealing;

        // The host intervention manager may be absent from the scene, so its subscription is
        // optional.
        if(hostInterventionManager)
        {
            hostInterventionManager.OnSetup += OnSetup;
        }
        

        //Create the action list and queue instances
        ActionList = new List<ActionType>();
        // The queues are only created here, so calling any getter before Start runs dereferences
        // null.
        DismemberQueue = new Queue<DismemberObject>();
        HealQueue = new Queue<HealObject>();
        HostInterQueue = new Queue<HostInterventionObject>();
        DodgeQueue = new Queue<DodgeObject>();
    }

    /*
     *Funtion NewAction
     *Description: Method to add action to the ActionList queue
     */
    private void NewAction(ActionType _type)
    {
        // ActionList only records that an action happened and of what type; the details go to the
        // matching queue.
        ActionList.Add(_type);
    }

    /*
    *Funtion Ufe_OnDismemberType
    *Description: Method to catch dismember action after being called by UFE
    *              and turns the informations to an object, add the ActionType
    *              into the ActionList queue and add the dismember object created
    *              into the dismemberQueue.
    */
    private void Ufe_OnDismemberType(GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType)
    {
        NewAction(ActionType.DismemberAction);
        // The timestamp comes from UFE's integer timer when the event fires, so it records the
        // match clock rather than the frame count.
        DismemberObject _do = new DismemberObject(ufe.GetIntTimer(), player.playerNum, member, dismemberType, oponnent.characterID);
        DismemberQueue.Enqueue(_do);
    }

    /*
    *Funtion Ufe_OnHazardDismemberType
    *Description: Method to catch HAZARD dismember action after being called by UFE
    *              and turns the informations to an object, add the ActionType
    *              into the ActionList queue and add the dismember object created
    *              into the dismemberQueue.
    */
    private void Ufe_OnHazardDismemberType(GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType, HazardIDS hazardID)
    {
        NewAction(ActionType.DismemberAction);
        DismemberObject _do = new DismemberObject(ufe.GetIntTimer(), player.playerNum, member, dismemberType, oponnent.characterID, hazardID);
        DismemberQueue.Enqueue(_do);
    }

    /*
     * Function: Ufe_OnHealing
     * Description: Method to catch healing action after being called by UFE
     *            and turns the information to an object, add the ActionType
     *            into the ActionList queue and add the healing action into the 
     *              healQueue.
    */
    private void Ufe_OnHealing(GutsCharacterInfo player, Members member)
    {
        NewAction(ActionType.HealAction);
        // Healing stores the healed player's own characterID, while dismemberments store the
        // opponent's.
        HealObject _ho = new HealObject(ufe.GetIntTimer(), player.playerNum, member, player.characterID);
        HealQueue.Enqueue(_ho);
    }

    /*
    * Funtion OnSetup
    * Descrpiton: Method called when the host intervention script is set up. It keeps
    *               the script and subscribes to its intervention event.
    */
    private void OnSetup(HostInterventionScript _hostInterventionScript)
    {
        // The script arrives through this callback rather than Start, so the reference stays null
        // until the manager sends it, and OnDestroy only unsubscribes when it is set.
        hostInterventionScript = _hostInterventionScript;
        hostInterventionScript.OnActiveIntervention += OnWarning;
    }

    /*
    * Function OnWarning
    * Description: Method to catch an active host intervention, add the ActionType
    *               into the ActionList queue and add the host intervention object
    *               into the HostInterQueue.
    */
    void OnWarning(HostInterventionType hostInterventionType)
    {
        NewAction(ActionType.HostIntervention);
        //Create a Host Intervention object
        HostInterventionObject _ho = new HostInterventionObject(ufe.GetIntTimer(), hostInterventionType);
        //Add the object into the queue
        HostInterQueue.Enqueue(_ho);
    }

    /// <summary>
    /// Nothing in this class subscribes Dodge to an event, so DodgeQueue only fills if something
    /// else invokes it.
    /// </summary>
    void Dodge(GutsCharacterInfo player)
    {
        NewAction(ActionType.DodgeAction);
        DodgeObject _do = new DodgeObject(ufe.GetIntTimer(), player.playerNum);
        DodgeQueue.Enqueue(_do);
    }  

    /*
     * Function: OnDestroy
     * Descrpiton: Method called by unity when the object is destroyed. It must be used
     *              to unsubscribe the UFE and Intervention events to avoid missing object 
     *              error.
    */
    private void OnDestroy()
    {
        //Unsubscribe the methods over the UFE HUB events
        ufe.OnDismemberType -= Ufe_OnDismemberType;
        // Each -= has to match a += from Start; a missed one leaves UFE holding a handler on this
        // destroyed object.
        ufe.OnHazardDismemberType -= Ufe_OnHazardDismemberType;
        ufe.OnHealing -= Ufe_OnHealing;

        if(hostInterventionManager)
        {
            hostInterventionManager.OnSetup -= OnSetup;
        }

        // Not set if OnSetup never fired, in which case there is no intervention subscription to
        // remove.
        if(hostInterventionScript)
        {
            hostInterventionScript.OnActiveIntervention -= OnWarning;
        }
        
    }
    #endregion
}
