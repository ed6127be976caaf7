// Stand-in for UFE's AIInfo asset: the fuzzy AI's settings, of which src reads the advanced options; a training dummy's
// info also carries its own distance behaviours (none: UFE.config's are used).
using UnityEngine;

public class AIInfo : ScriptableObject
{
	public AIAdvancedOptions advancedOptions = new AIAdvancedOptions();
	public AIDistanceBehaviour[] distanceBehaviour = new AIDistanceBehaviour[0];
}
