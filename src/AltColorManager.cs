/*
 * Asset that stores the list of AltColor groups, looks them up by name or index, and can switch a
 * procedural material's AltColor mode back off.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class AltColorManager : ScriptableObject
{
    public ProceduralMaterial[] refAltMaterials;
	[SerializeField]
	public bool[] showColorsGrp;

    public List<AltColor> colors = new List<AltColor>();

	private Color m_color;
	private int m_index;
	private const string altPropertyName = "AltColor";

	/// <summary>
	/// Returns the first matching index and also caches it in m_index. When no name matches, the
	/// last cached index is returned, which is 0 before any match; e.g. after finding "Red" at 2,
	/// looking up a missing name gives 2.
	/// </summary>
	public int GetColorGrpIndex(string colorName){
		for (int i = 0; i < colors.Count; i++) {
			if(colors[i].colorName.Equals(colorName)){
				return m_index = i;
			}
		}
		return m_index;
	}

	public string [] GetColorGrpNames(){
		string[] names = new string[colors.Count];
		for (int i = 0; i < colors.Count; i++) {
			names [i] = colors [i].colorName;
		}

		return names;
	}

	public string GetColorGrpName(int index){
		return colors [index].colorName;
	}

    public void DisableAltColor(ProceduralMaterial tempProceduralMaterial)
    {
		if (tempProceduralMaterial != null && tempProceduralMaterial.HasProceduralProperty(altPropertyName))
        {
			tempProceduralMaterial.SetProceduralFloat(altPropertyName, 0);
			tempProceduralMaterial.RebuildTextures();
			tempProceduralMaterial.ClearCache();
        }
    }

	/// <summary>
	/// A color value of 0, 1 or 2 picks color1, color2 or color3, and 3 picks the preview colour;
	/// any other value gives default(Color), with all components zero.
	/// </summary>
	public Color GetColor(int colorGrpIndex, int color){
		switch (color) {
		case 0:
			return colors [colorGrpIndex].color1;
		case 1:
			return colors [colorGrpIndex].color2;
		case 2:
			return colors [colorGrpIndex].color3;
		case 3:
			return colors [colorGrpIndex].previewColor;
		default:
			return default(Color);
		}
	}
}
