/*
 * Declares the OnSetup event that FireSetup raises with the intervention just activated.
 */
using UnityEngine;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using UnityEngine.Scripting;
using System.Xml.Serialization;

public partial class HostInterventionManager
{
		public delegate void InterventionSetup(HostInterventionScript hostInterventionScript);
		public event InterventionSetup OnSetup;
}
