/*
 * Recolors a character's Substance skins. On start, each renderer material that is a
 * ProceduralMaterial with the alt property gets its color slots filled from AltColorManager
 * palette entry 0. The alt property is then set to 1 and the textures are rebuilt.
 */
using UnityEngine;

public class ChangeSkinHelper : MonoBehaviour
{
	public AltColorManager altColorManager;

	private const string color1Name = "Color1";

	private const string color2Name = "Color2";

	private const string color3Name = "Color3";

	[SerializeField]
	[Header("Meshs")]
	public Renderer[] skinMeshs = new Renderer[0];

	public DynamicBone[] dynamicBone;

	public string altPropertyName = "AltColor";

	private ProceduralMaterial tempProceduralMaterial;

	private void Start()
	{
		SetupAlternativeColor(0);
	}

	private void SetupAlternativeColor()
	{
		for (int i = 0; i < skinMeshs.Length; i++)
		{
			for (int j = 0; j < skinMeshs[i].materials.Length; j++)
			{
				tempProceduralMaterial = skinMeshs[i].materials[j] as ProceduralMaterial;
				if (tempProceduralMaterial != null && tempProceduralMaterial.HasProceduralProperty(altPropertyName))
				{
					tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1f);
					tempProceduralMaterial.RebuildTextures();
					tempProceduralMaterial.ClearCache();
				}
			}
		}
	}

	/// <summary>
	/// colorIndex selects the palette entry; Color1, Color2 and Color3 take slots 0, 1 and 2 of it.
	/// With no altColorManager the colors are skipped, but the alt flag and the rebuild still
	/// happen.
	/// </summary>
	public void SetupAlternativeColor(int colorIndex)
	{
		for (int i = 0; i < skinMeshs.Length; i++)
		{
			for (int j = 0; j < skinMeshs[i].materials.Length; j++)
			{
				tempProceduralMaterial = skinMeshs[i].materials[j] as ProceduralMaterial;
				// Materials without the alt property are left untouched, even if they expose color
				// slots.
				if (!(tempProceduralMaterial != null) || !tempProceduralMaterial.HasProceduralProperty(altPropertyName))
				{
					continue;
				}
				if (tempProceduralMaterial.HasProceduralProperty("Color1") && altColorManager != null)
				{
					tempProceduralMaterial.SetProceduralColor("Color1", altColorManager.GetColor(colorIndex, 0));
				}
				if (tempProceduralMaterial.HasProceduralProperty("Color2") && altColorManager != null)
				{
					tempProceduralMaterial.SetProceduralColor("Color2", altColorManager.GetColor(colorIndex, 1));
				}
				if (tempProceduralMaterial.HasProceduralProperty("Color3") && altColorManager != null)
				{
					tempProceduralMaterial.SetProceduralColor("Color3", altColorManager.GetColor(colorIndex, 2));
				}
				tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1f);
				// RebuildTextures regenerates the textures so the new inputs become visible, and
				// ClearCache then drops the cached generation data.
				tempProceduralMaterial.RebuildTextures();
				tempProceduralMaterial.ClearCache();
			}
		}
	}
}
