/*
 * Asset listing which scene name belongs to each Scenes and Stages value; each entry copies itself
 * through CloneObject.Clone.
 */
using System;
using UnityEngine;

public class SceneNamesInfo : ScriptableObject {
	/// <summary>
	/// Both arrays start empty rather than null.
	/// </summary>
	public SceneNameObject[] generalSceneNames = new SceneNameObject[0];
	public StageSceneNameObject[] stageSceneNames = new StageSceneNameObject[0];
}

[Serializable]
public class SceneNameObject : System.ICloneable {
	public Scenes scene;
	public string sceneName;

	public object Clone() {
		return CloneObject.Clone(this);
	}
}

[Serializable]
public class StageSceneNameObject : System.ICloneable {
	public Stages stage;
	public string sceneName;

	public object Clone() {
		return CloneObject.Clone(this);
	}
}
