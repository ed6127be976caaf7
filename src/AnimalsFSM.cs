/*
 * Drives a wandering animal with a small state machine: Update calls whichever method updateGame
 * holds, Idle randomly picks a waypoint, and Run polls until the agent is within one unit of it.
 * solveState is the one place that applies a state's animator values, nav-mesh path and per-frame
 * method, so state must be set before it is called.
 */
using UnityEngine;
using UnityEngine.AI;

public class AnimalsFSM : MonoBehaviour
{
    private delegate void UpdateGame();
    private event UpdateGame updateGame;

    [SerializeField]
    private animalFSM state;
    private float rand;
    [SerializeField]
    private Animator animator;

    public Transform[] wayPoints = new Transform[0];
    int wp_indice;
    Transform target;

    [SerializeField]
    NavMeshAgent navMeshAgent;
    public float walkSpeed = 1;
    public float runSpeed = 3;
    private float timeWalking;

    void Start()
    {
        state = animalFSM.idle;
        wp_indice = wayPoints.Length - 1;
        updateGame = Idle;
    }

    void Update()
    {
        updateGame();
    }

    void solveState()
    {
        switch (state)
        {
            case animalFSM.idle:
                {
                    animator.SetFloat("velocity", 0);
                    animator.SetFloat("random", 0);
                    navMeshAgent.ResetPath();
                    updateGame = Idle;

                    break;
                }
            case animalFSM.run:
                {
                    navMeshAgent.SetDestination(target.position);
                    animator.SetFloat("velocity", 2);
                    updateGame = Run;
                    break;
                }
            case animalFSM.walk:
                {
                    navMeshAgent.SetDestination(target.position);
                    animator.SetFloat("velocity", 1);
                    // Walk reuses Run as its per-frame method, because both only wait for arrival.
                    // Fly sets the animator value but keeps the current per-frame method.
                    updateGame = Run;
                    break;
                }
            case animalFSM.fly:
                {
                    animator.SetFloat("velocity", 1);
                    break;
                }
        }
    }
    private void Idle()
    {
        rand = Random.value;

        // While idle_02 plays, the agent is held still and no new choice is made that frame.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("idle_02"))
        {
            navMeshAgent.speed = 0;
            return;
        }

        // A fresh roll each frame gives about a 1% band that starts a trip and about a 5% band
        // (0.25 to 0.3) that plays the alternate idle. E.g. rand 0.495 picks a waypoint, and a
        // target 12 units away (at least 10) means run speed.
        if (rand >= 0.49f && rand <= 0.5f)
        {
            wp_indice = Random.Range(0, wayPoints.Length);

            target = wayPoints[wp_indice];

            float distancia = Vector3.Distance(target.position, transform.position);

            if (distancia >= 10f)
            {
                state = animalFSM.run;
                navMeshAgent.speed = runSpeed;
            }
            else
            {
                state = animalFSM.walk;
                navMeshAgent.speed = walkSpeed;
            }

            wp_indice++;

            solveState();
        }
        else if (rand >= 0.25f && rand <= 0.3f)
        {
            navMeshAgent.ResetPath();
            animator.SetFloat("random", 1);
        }
    }
    void Run()
    {
        float distancia = Vector3.Distance(target.position, transform.position);

        if (distancia <= 1f)
        {
            state = animalFSM.idle;
            solveState();
        }
    }
}
