/*
 * Keeps an enemy idle for six seconds after its first frame, then switches it to shooting; a
 * bullet collision switches it to dead, and each frame sends the current state to the animator.
 */
using UnityEngine;
using System.Collections;

public class enemy_navigator6 : MonoBehaviour
{
	
	public Animator anim_control;
	public MovementState move_state = MovementState.idle;
	public GunHanddle fpscontrl;

	private bool hit;
	private bool timer_started;

	
	void Start () 
	{
		hit = false;
		timer_started = false;
	}
	
	void Update () 
	{
		

		// The flag makes the six-second coroutine start only once.
		if (!timer_started) 
		{
			StartCoroutine (wait (6));
			timer_started = true;
		}


		if (hit) 
		{
			move_state = MovementState.dead;
		}



		anim_control.SetInteger ("MovementState", (int)move_state);

	}

	IEnumerator wait(float time)
	{
		yield return new WaitForSeconds (time);

		move_state = MovementState.shooting;

	

	}
	
	void OnCollisionEnter (Collision col)
	{
		
		if (col.gameObject.tag == "Bullet") 
		{
			hit = true;
			
		}
		
	}
	
	public enum MovementState 
	{
		idle,
		shooting,
		dead
	}
	
	
	
}
