/*
 * Holds one named alternate colour scheme (three colours, a preview colour, attached skin objects)
 * and writes it into a procedural material, turning that material's AltColor switch on;
 * AltColorManager.DisableAltColor turns the switch off again.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class AltColor
{
    public string colorName = "New Color";
    public string skinInappID = "skinInappID";

    public Color previewColor = new Color(1f, 1f, 1f, 1f);
    public Color color1 = new Color(1f, 1f, 1f, 1f);
    public Color color2 = new Color(1f, 1f, 1f, 1f);
    public Color color3 = new Color(1f, 1f, 1f, 1f);

	public bool showSkinObjects = false;
    [SerializeField]
    public List<AttachedSkinObject> skinObjects = new List<AttachedSkinObject>();

    private const string altPropertyName = "AltColor";
	private const string color1Name = "Color1";
	private const string color2Name = "Color2";
	private const string color3Name = "Color3";

    public AltColor(string name)
    {
        colorName = name;
    }

    public AltColor()
    {
        
    }

    public void SetProceduralColor(ProceduralMaterial tempProceduralMaterial)
    {
        // Acts only if the material exposes the AltColor switch. Each colour input is then set
        // only where it exists, so a material that exposes only Color1 still takes that colour.
        if (tempProceduralMaterial != null && tempProceduralMaterial.HasProceduralProperty(altPropertyName))
        {
			if (tempProceduralMaterial.HasProceduralProperty(color1Name))
			{
				tempProceduralMaterial.SetProceduralColor(color1Name, color1);
			}
			if (tempProceduralMaterial.HasProceduralProperty(color2Name))
			{
				tempProceduralMaterial.SetProceduralColor(color2Name, color2);
			}
			if (tempProceduralMaterial.HasProceduralProperty(color3Name))
			{
				tempProceduralMaterial.SetProceduralColor(color3Name, color3);
			}
			tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1);
			// RebuildTextures applies the new inputs, and the cache is cleared after it.
			tempProceduralMaterial.RebuildTextures();
			tempProceduralMaterial.ClearCache();
        }
    }
}
