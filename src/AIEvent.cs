/*
 * Stores one AI event: an AIBoolean, an enabled flag and its conditions, and it can be cloned.
 */
using UnityEngine;

[global::System.Serializable]
public class AIEvent : System.ICloneable
{
    public AIBoolean boolean;
    public bool enabled = true;
    /// <summary>
    /// Starts as an empty array, not null.
    /// </summary>
    public AICondition[] conditions = new AICondition[]{};
    [HideInInspector]
    public bool conditionsToggle;
    public object Clone()
	{
		return CloneObject.Clone(this, true);
	}
}
