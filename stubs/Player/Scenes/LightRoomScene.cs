// The LightRoom scene, the model viewer a developer opens and plays (it is not in the game's scene list): the camera the
// mouse drags and zooms around the model, the model list (FbxUiList, one FBXObjectSupport entry in its toggle group), the
// FBX importer's button (UiTest), the dropdown that picks the object, animation and shader (DropDownSupport), the lights'
// toggle (ToogleLightRoomSupport), the button back to the game (LoadSceneLightRoom), BuildDefinitions and
// UpdateSkinnedMeshes; the UI controls call the scripts as the inspector's events would. No layout, no art.
using UnityEngine;
using UnityEngine.UI;
using static SceneParts;

public static class LightRoomScene
{
	public static void Build()
	{
		Animator model = Anim("Model", null);
		Camera camera = Add<Camera>("Main Camera");
		CameraLightRoomControl cameraControl = camera.gameObject.AddComponent<CameraLightRoomControl>();
		cameraControl.cam = camera;
		cameraControl.target = model.transform;

		Transform canvas = Obj("Canvas").transform;
		ModelList(canvas);

		UiTest importer = Add<UiTest>("Importer");
		importer.fbx = importer.gameObject.AddComponent<FBXImporter>();
		importer.txt = importer.gameObject.AddComponent<TextureImporterLightRoom>();
		Add<Button>("FindModels", canvas).onClick.AddListener(importer.FindModels);

		// One dropdown drives the objects, the model's animation and the shader, its options in that order.
		DropDownSupport drop = Add<DropDownSupport>("DropDownSupport");
		drop.myDrop = Add<Dropdown>("Dropdown", canvas);
		drop.animator = model;
		drop.shadersList = new[] { Shader.Find("Flux/CustomLight/Character"), Shader.Find("UBER - DynSnow - Metallic Setup/ Core"), Shader.Find("Flux/Environment/Glass") };
		drop.objects = Objs("Object", Obj("Objects").transform, drop.shadersList.Length, false);
		drop.objects[0].SetActive(true);
		drop.textureSamples = Add<TexturesLRSamples>("TexturesSamples");
		drop.sliders = Obj("Sliders", canvas, false);
		drop.myDrop.onValueChanged.AddListener(choice => { drop.SetObjectActive(); drop.SetAnimation(); drop.ChangeShader(); });

		ToogleLightRoomSupport lights = Add<ToogleLightRoomSupport>("Lights");
		lights.animator = lights.gameObject.AddComponent<Animator>();
		lights.triggerBoolName = "on";
		Add<Toggle>("LightsToggle", canvas).onValueChanged.AddListener(on => lights.Active = on);

		LoadSceneLightRoom loader = Add<LoadSceneLightRoom>("LoadScene");
		Add<Button>("Back", canvas).onClick.AddListener(() => loader.CallScene("MainMenu"));

		Add<BuildDefinitions>("BuildDefinitions");
		UpdateSkinnedMeshes skins = Add<UpdateSkinnedMeshes>("UpdateSkinnedMeshes");
		skins.targetRenderer = model.gameObject.AddComponent<SkinnedMeshRenderer>();
		skins.sourceRenderer = Add<SkinnedMeshRenderer>("SourceSkin", skins.transform);
	}

	// The model list: FbxUiList prints the models under StreamingAssets/Models; an entry's toggle joins the list's group.
	static void ModelList(Transform canvas)
	{
		GameObject list = Obj("FbxUiList", canvas);
		list.AddComponent<FbxUiList>();
		list.AddComponent<ToggleGroup>();
		FBXObjectSupport entry = Add<FBXObjectSupport>("FbxEntry", list.transform);
		entry.myToggle = entry.gameObject.AddComponent<Toggle>();
		entry.inputField = entry.gameObject.AddComponent<InputField>();
		entry.textFbxName = Add<Text>("Name", entry.transform);
	}
}
