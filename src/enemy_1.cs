/*
 * Plays idle until a Bullet-tagged object collides, then sends Dead to the animator's
 * MovementState for good, since dead is never cleared.
 */
using UnityEngine;
 
 

public class enemy_1 : MonoBehaviour 
{

	public Animator anim_control;
    private MovementState currentMovementState;


	private bool dead;

 

    private enum MovementState { Idle = 0, Dead=1 }

 

    void Start()
    {
        dead=false;

 

    }

    void Update()
    {
		if(!dead)
        currentMovementState = MovementState.Idle;
		else
        {
            currentMovementState = MovementState.Dead;
            print("Dead");
        }


        anim_control.SetInteger("MovementState", (int)currentMovementState);
    }
    void OnCollisionEnter(Collision col)
    {
		if(col.gameObject.tag == "Bullet")
        {
            dead = true;
        }
    }
}
