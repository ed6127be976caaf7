// The scene builders' small tools: new objects under a parent, labels and animators, as a scene file would hold them.
using UnityEngine;

public static class SceneParts
{
	public static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent);
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	public static UILabel Label(string name, Transform parent, string text = "")
	{
		UILabel label = Add<UILabel>(name, parent);
		label.text = text;
		return label;
	}

	public static Animator Anim(string name, Transform parent)
	{
		return Add<Animator>(name, parent);
	}

	public static GameObject[] Objs(string name, Transform parent, int count, bool active)
	{
		GameObject[] list = new GameObject[count];
		for (int i = 0; i < count; i++) list[i] = Obj(name + i, parent, active);
		return list;
	}
}
