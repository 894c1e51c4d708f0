using UnityEngine;

public class FirstStillColliderScript : MonoBehaviour {

    public Transform playersTransform;
    public Camera PlayersCamera;
    public NavMeshAgent wolfNavMeshAgent;
    public GameObject wolfGameObject;

    Vector3 temPosition;
    Vector3 tempPosition;

    // Functions As Like Attack Animation When Player Is Going To Enter
    public Animator wolfAnimator;
    Transform EnemyEnteredBoarCollider;


    // Use this for initialization
    void Start() {

    }

    /// <summary>
    /// Runs every physics step while a collider stays inside. Only an object with the player's name
    /// counts, so a renamed player is ignored.
    /// </summary>
    void OnTriggerStay(Collider other) {
        if (other.gameObject.name == playersTransform.gameObject.name)
        {
            // Took Half Of 89.99 Since Actual Angle Might Be More To Verify World Type Circle Degrees Is 90
            if (Vector3.Angle(wolfGameObject.transform.position - PlayersCamera.transform.position, PlayersCamera.transform.forward) <= 44.3f)
            {
                // While the wolf is in the camera's view it is frozen. Speed and acceleration stay
                // at zero until the player looks away.
                wolfNavMeshAgent.speed = 0;
                wolfNavMeshAgent.acceleration = 0;

                // 2 Is Added Since The Radius Of Enemy Is 1.9 So To Make It Even With Players Object Way It Shows Fair Real World Simulaton
                if (Vector3.Distance(wolfGameObject.transform.position, playersTransform.position) + 2 <= 5)
                {
                    // Close and watched: the wolf still turns and attacks. For example, 2.5 units
                    // plus 2 is 4.5, which is under 5.
                    wolfNavMeshAgent.enabled = true;
                    wolfGameObject.transform.LookAt(playersTransform);

                    //Fiding Attack Animation
                    wolfAnimator.SetBool("isWalk", false);
                    wolfAnimator.SetBool("isIdol", false);
                    wolfAnimator.SetBool("isAttack", true);
                }
                else
                {
                    // Far and watched: the agent is switched off so the wolf stays still.
                    wolfNavMeshAgent.enabled = false;
                    wolfAnimator.SetBool("isAttack", false);
                    wolfAnimator.SetBool("isWalk", false);
                    wolfAnimator.SetBool("isIdol", true);
                }
            }
            else
            {
                // Writing Normal Code Again Since Velocity & Acceleration Might Have Slow To Zero Values
                wolfNavMeshAgent.speed = 8; // Default Speed 
                wolfNavMeshAgent.acceleration = 8;
                wolfNavMeshAgent.enabled = true;

                // At exactly 3 units apart, 3 plus 2 is 5, so an unwatched wolf keeps walking.
                if (Vector3.Distance(wolfGameObject.transform.position, playersTransform.position) + 2 >= 5)
                {
                    // The target is 1.9 along x from the player, so the wolf stops beside the
                    // player.
                    temPosition.x = playersTransform.position.x + 1.9f;
                    temPosition.y = playersTransform.position.y;
                    temPosition.z = playersTransform.position.z;

                    wolfNavMeshAgent.destination = temPosition;

                    wolfAnimator.SetBool("isIdol", false);
                    wolfAnimator.SetBool("isAttack", false);
                    wolfAnimator.SetBool("isWalk", true);
                }
                else
                {
                    wolfAnimator.SetBool("isIdol", false);
                    wolfAnimator.SetBool("isAttack", true);
                    wolfAnimator.SetBool("isWalk", false);
                }
            }
        }
    }

    /// <summary>
    /// Only the animator is reset here. Agent speed and enabled state stay as they were last set.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == playersTransform.gameObject.name)
        {

            // Writing End Normal Code Again
            wolfAnimator.SetBool("isIdol", true);
            wolfAnimator.SetBool("isAttack", false);
            wolfAnimator.SetBool("isWalk", false);
        }
    }

}
