// The game's singleton base (missing from src): FlowControl and PoolController derive from it.
using UnityEngine;

/// <summary>
/// instance finds the live component of type T, or on first use creates one GameObject carrying
/// it and keeps that object across scene loads. The object is created inactive and activated once
/// the field is set, so an Awake that reads instance gets the same component back.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
                if (_instance == null)
                {
                    GameObject singletonObject = new GameObject(typeof(T).Name);
                    singletonObject.SetActive(false);
                    _instance = singletonObject.AddComponent<T>();
                    DontDestroyOnLoad(singletonObject);
                    singletonObject.SetActive(true);
                }
            }
            return _instance;
        }
    }
}
