/*
 * Holds the three difficulty-named HostInterventionScript arrays of a HostInterventionManager,
 * along with its Unity object references, enabled flags and its OnSetup value. Copying the struct
 * shares the arrays rather than cloning them.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataHostInterventionManager
    {
        public HostInterventionScript[] easyInterventions;
        public HostInterventionScript[] mediumInterventions;
        public HostInterventionScript[] hardInterventions;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public HostInterventionManager __serializedObjectTarget;
        public HostInterventionManager.InterventionSetup OnSetup;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
