/*
 * Stores named sets of graphics options in an asset and applies one of them to the engine on
 * request. QualitySettingsItem holds one set, and QualitySettingsData keeps a list of them plus
 * post-processing profiles. Applying a level, by index or by name, copies each field into
 * QualitySettings and RenderSettings, sets fog, and then writes that item's antialiasing and bloom
 * choices into every profile. The string arrays on the item are display labels indexed by the
 * matching int field.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.PostProcessing;

[System.Serializable]
public class QualitySettingsItem
{
	#region TextureStuff

	/// <summary>
	/// Labels for textureQuality values 0 to 3; the value goes to masterTextureLimit, so 2 gives
	/// quarter-resolution textures.
	/// </summary>
	[HideInInspector]
	public string [] TextureQualityList = new string[4]{
		"Full Res",		// 0
		"Half Res",		// 1
		"Quarter Res",	// 2
		"Eighth Res"	// 3
	};

	public int textureQuality;
	public AnisotropicFiltering anisotropicTextures;
	public bool softParticles;

	#endregion
	
	[Header("Rendering")]
	public int pixelLightCount = 1;
	public bool realtimeReflectionProbes;
	public bool billboardsFaceCameraPosition;
	
	#region ShadowStuff
	[Header ("Shadows")]
	public ShadowQuality shadows;
	/// <summary>
	/// Labels for shadowCascades values 0 to 4. 0 and 1 share a label, as do 3 and 4, matching how
	/// the apply methods treat those values alike.
	/// </summary>
	[HideInInspector]
	[Space(5)]
	public string [] ShadowCascadesList = new string[5]{
		"No Cascade",	// 0
		"No Cascade",	// 1
		"Two Cascades",	// 2
		"Four Cascades",// 3
		"Four Cascades"	// 4
	};

	public ShadowResolution shadowResolution = ShadowResolution.Medium;
	public ShadowProjection shadowProjection;
	public float shadowDistance = 800.0f;
	public float shadowNearPlaneOffset = 2.0f;
	public int shadowCascades;
	public float shadowCascade2Split;
	public Vector3 shadowCascade4Split = Vector3.zero;
	#endregion
	
	#region VSync
	public int vSyncCount;
	/// <summary>
	/// Labels for vSyncCount values 0 to 2.
	/// </summary>
	[HideInInspector]
	[Space(5)]
	public string [] VSyncCountNames = new string[3]{
		"Don't Sync",			// 0
		"Every V Blank",		// 1
		"Every Second V Blank"	// 2
	};

	#endregion

	#region Other
	[Header ("Other")]
	public bool fog = true;
	public bool antialiasing = true;
	public bool bloom = true;
	public AntialiasingModel.FxaaPreset fxaaPreset;

	public BlendWeights blendWeights = BlendWeights.OneBone;
	public float lodBias = 2.0f;
	public int maximumLODLevel;
	public int particleRaycastBudget = 4096;
	public int asyncUploadTimeSlice = 2;
	public int asyncUploadBufferSize = 32;
	#endregion


	/// <summary>
	/// Both by-name lookups compare against this with string.Equals, which is exact and
	/// case-sensitive.
	/// </summary>
	public string name = "Custom";

	/// <summary>
	/// The by-name lookup uses this constructor to build its starting value, so a default item is
	/// named "Custom".
	/// </summary>
	public QualitySettingsItem() {}

	public QualitySettingsItem( string _name )
	{
		name = _name;
	}
}

/// <summary>
/// qualityItem order defines the indices that the int overloads expect.
/// </summary>
public class QualitySettingsData : ScriptableObject {
	public PostProcessingProfile [] postProfiles;

	public List<QualitySettingsItem> qualityItem = new List<QualitySettingsItem>();

	public QualitySettingsItem GetQualityLevel(int index)
	{
		// The index must lie in 0 to Count-1, since List indexing throws otherwise.
		return qualityItem[index];
	}
	
	public QualitySettingsItem GetQualityLevel(string name)
	{
		// Returns the first item whose name matches. With an empty list this default item is
		// returned. With items but no match, the else branch has left it null, e.g. two items
		// named "Low" and "High" searched for "Ultra" give null.
		QualitySettingsItem toReturn = new QualitySettingsItem();
		
		for (int i = 0; i < qualityItem.Count; i++ )
		{
			if (qualityItem[i].name.Equals(name) )
			{
				toReturn = qualityItem[i];
				return toReturn;
			}
			else
			{
				toReturn = null;
			}
		}
		return toReturn;
	}

	public void SetPostProcessValues( QualitySettingsItem quality)
	{
		if (quality == null) {
			Debug.LogError("Where is the Quality Item? Post Process Will Not Change!");
			return;
		}
		// An empty profile array leaves nothing to change; otherwise every profile gets the same
		// antialiasing and bloom values.
		if (postProfiles.Length > 0) {
			//SET ONLY THE ANTIALIASING AND BLOOM
			for (int i = 0; i < postProfiles.Length; i++) {

				//ANTIALIASING
				AntialiasingModel.Settings antialiasingSettings = postProfiles[i].antialiasing.settings;
				// The settings are read into a local, edited and assigned back below, so the
				// preset change reaches the profile only through that assignment.
				antialiasingSettings.fxaaSettings.preset = quality.fxaaPreset;

				postProfiles[i].antialiasing.enabled = quality.antialiasing;
				postProfiles[i].antialiasing.settings = antialiasingSettings;

				postProfiles[i].bloom.enabled = quality.bloom;
			}
			
		}
	}
	
	public void SetPostProcessValues( int index)
	{
		// Only an empty list is caught here; the index must still be in range.
		if (qualityItem.Count == 0) {
			Debug.LogError("Where is the Quality Item? Post Process Will Not Change!");
			return;
		}

		if (postProfiles.Length > 0) {
			//SET ONLY THE ANTIALIASING AND BLOOM
			for (int i = 0; i < postProfiles.Length; i++) {
				
				//ANTIALIASING
				AntialiasingModel.Settings antialiasingSettings = postProfiles[i].antialiasing.settings;
				antialiasingSettings.fxaaSettings.preset = qualityItem[index].fxaaPreset;
				
				postProfiles[i].antialiasing.enabled = qualityItem[index].antialiasing;
				postProfiles[i].antialiasing.settings = antialiasingSettings;
				
				postProfiles[i].bloom.enabled = qualityItem[index].bloom;
			}
		}
	}

	/// <summary>
	/// Copies item i into QualitySettings field by field, then fog into RenderSettings, then
	/// updates the post profiles through the index overload.
	/// </summary>
	public void SetCurrentQualityLevel( int i ) {

		QualitySettings.pixelLightCount = qualityItem[i].pixelLightCount;
		QualitySettings.masterTextureLimit = qualityItem[i].textureQuality;

		QualitySettings.anisotropicFiltering = qualityItem[i].anisotropicTextures;
		QualitySettings.softParticles = qualityItem[i].softParticles;
		QualitySettings.realtimeReflectionProbes = qualityItem[i].realtimeReflectionProbes;
		QualitySettings.billboardsFaceCameraPosition = qualityItem[i].billboardsFaceCameraPosition;
		
		
		QualitySettings.shadows = qualityItem[i].shadows;
		QualitySettings.shadowResolution = qualityItem[i].shadowResolution;
		QualitySettings.shadowProjection = qualityItem[i].shadowProjection;
		QualitySettings.shadowDistance = qualityItem[i].shadowDistance;
		QualitySettings.shadowNearPlaneOffset = qualityItem[i].shadowNearPlaneOffset;
		
		QualitySettings.shadowCascades = qualityItem[i].shadowCascades;
		// The cascade count is set first. A split is written only where it applies: 2 sets
		// shadowCascade2Split, and 3 or 4 sets the four-cascade Vector3. Values 0, 1 or any other
		// leave both splits as they were.
		switch (qualityItem[i].shadowCascades)
		{
		case 0:
		case 1:
		break;
		case 2:
			QualitySettings.shadowCascade2Split = qualityItem[i].shadowCascade2Split;
		break;
		case 3:
		case 4:
			QualitySettings.shadowCascade4Split = qualityItem[i].shadowCascade4Split;
		break;
		default:
		break;
		}
		
		QualitySettings.blendWeights = qualityItem[i].blendWeights;
		QualitySettings.vSyncCount = qualityItem[i].vSyncCount;
		QualitySettings.lodBias = qualityItem[i].lodBias;
		QualitySettings.maximumLODLevel = qualityItem[i].maximumLODLevel;
		QualitySettings.particleRaycastBudget = qualityItem[i].particleRaycastBudget;
		
		QualitySettings.asyncUploadTimeSlice = qualityItem[i].asyncUploadTimeSlice;
		QualitySettings.asyncUploadBufferSize = qualityItem[i].asyncUploadBufferSize;
		
		RenderSettings.fog = qualityItem[i].fog;
		SetPostProcessValues(i);
	}
	
	public void SetCurrentQualityLevel( string _name )
	{
		QualitySettingsItem item = null;
		// Unlike GetQualityLevel(string), this loop does not stop at a match, so with duplicate
		// names the last one wins.
		for (int i = 0; i < qualityItem.Count; i++ ) {
			if (qualityItem[i].name.Equals(_name) )
				item = qualityItem[i];
		}

		// An unknown name leaves every setting untouched and logs nothing.
		if (item == null)
			return;

		QualitySettings.pixelLightCount = item.pixelLightCount;
		QualitySettings.masterTextureLimit = item.textureQuality;
		
		QualitySettings.anisotropicFiltering = item.anisotropicTextures;
		QualitySettings.softParticles = item.softParticles;
		QualitySettings.realtimeReflectionProbes = item.realtimeReflectionProbes;
		QualitySettings.billboardsFaceCameraPosition = item.billboardsFaceCameraPosition;
		
		
		QualitySettings.shadows = item.shadows;
		QualitySettings.shadowResolution = item.shadowResolution;
		QualitySettings.shadowProjection = item.shadowProjection;
		QualitySettings.shadowDistance = item.shadowDistance;
		QualitySettings.shadowNearPlaneOffset = item.shadowNearPlaneOffset;
		
		QualitySettings.shadowCascades = item.shadowCascades;
		switch (item.shadowCascades)
		{
		case 0:
		case 1:
		break;
		case 2:
			QualitySettings.shadowCascade2Split = item.shadowCascade2Split;
		break;
		case 3:
		case 4:
			QualitySettings.shadowCascade4Split = item.shadowCascade4Split;
		break;
		default:
		break;
		}
		
		QualitySettings.blendWeights = item.blendWeights;
		QualitySettings.vSyncCount = item.vSyncCount;
		QualitySettings.lodBias = item.lodBias;
		QualitySettings.maximumLODLevel = item.maximumLODLevel;
		QualitySettings.particleRaycastBudget = item.particleRaycastBudget;
		
		QualitySettings.asyncUploadTimeSlice = item.asyncUploadTimeSlice;
		QualitySettings.asyncUploadBufferSize = item.asyncUploadBufferSize;
		
		RenderSettings.fog = item.fog;
		
		// Passes the found item itself to the profile update, which the index version reaches
		// through its index instead.
		SetPostProcessValues(item);
	}
	
	public string [] names
	{
		get
		{
			// Builds a new array in list order on each read, so changing it does not alter the
			// item names.
			string[] temp = new string[qualityItem.Count];
			for (int i = 0; i < qualityItem.Count; ++i)
			{
				temp[i] = qualityItem[i].name;
			}
			return temp;
		}
	}
}
