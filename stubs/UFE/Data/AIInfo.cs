// Stand-in for UFE's AIInfo asset: the fuzzy AI's settings, of which src reads the advanced options.
using UnityEngine;

public class AIInfo : ScriptableObject
{
	public AIAdvancedOptions advancedOptions = new AIAdvancedOptions();
}
