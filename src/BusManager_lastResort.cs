using UnityEngine;

/// <summary>
/// Script que ativa os objetos de bus em sequência, em intervalos aleatórios.
/// </summary>
public class BusManager_lastResort : MonoBehaviour {

    public float minTime;
    public float maxTime;

    private float actualTime;

    [SerializeField]
    private GameObject[] obj = new GameObject[] { };

    private int i;

	void Start () {
        TimeManager.OnUpdate1fps += Update1;
    }

    void OnDestroy()
    {
        TimeManager.OnUpdate1fps -= Update1;
    }

    void Update1()
    {
        // Adds fixedDeltaTime × 60 per one-per-second tick. For example, with fixedDeltaTime 0.02
        // each tick adds 1.2.
        actualTime +=  Time.fixedDeltaTime * 60;

        if (actualTime > minTime)
        {
            // Once past maxTime, activation is certain on the next tick.
            if (maxTime < actualTime)
            {
                ActiveObj();
            }
            //20% de chance de ativar antes do max time
            else if (Random.value > .8f)
            {
                ActiveObj();
            }
        }
    }

    

    void ActiveObj()
    {
        // Turning the object off and on restarts its OnEnable even when it is already active.
        obj[i].SetActive(false);
        obj[i].SetActive(true);

        // Random.value is at most 1, so the cast gives 0 except at exactly 1. The step is almost
        // always 1 and rarely 2.
        i = i + (int)Mathf.Abs(Random.value) + 1;
        // Wraps to the first object once the end of the array is passed.
        if (i >= obj.Length)
        {
            i = 0;
        }
       
        // The timer restarts only on activation, so the min/max window counts from the last bus.
        actualTime = 0;
    }
}
