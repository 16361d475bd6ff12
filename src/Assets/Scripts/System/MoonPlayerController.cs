using UnityEngine;

// The player of the bonus worlds (Moon, and Unicorn as UniPlayerController): steered by tilting the phone
// while canMove, gathering the coins.
public class MoonPlayerController : MonoBehaviour
{
    public Rigidbody2D myRigidBody2D;
    public float flySpeed;
    public bool canMove;

    void Start()
    {
        canMove = true;
    }

    void Update()
    {
        if (canMove)
        {
            myRigidBody2D.velocity = new Vector3(Input.acceleration.x * flySpeed, myRigidBody2D.velocity.y, 0);
        }
    }
}
