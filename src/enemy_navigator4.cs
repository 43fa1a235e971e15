/*
 * Holds an enemy in the planting state until a collider tagged Bullet touches it, then switches it
 * to dead and passes that state to the animator as an integer parameter.
 */
using UnityEngine;

public class enemy_navigator4 : MonoBehaviour
{

	public Animator anim_control;
	public MovementState move_state = MovementState.planting;
	public enemy_navigator4 navi;
	public GunHanddle fpscontrl;
	public NavMeshAgent nav_agent;

	private bool crowd_run;
	private bool hit;
	private bool stop_idle;
	private bool set_path;


	void Start () 
	{
		hit = false;
		set_path = true;
		nav_agent.enabled = true;
		crowd_run = false;
		stop_idle = false;
	}

	void Update () 
	{

		if (!hit) 
		{
			move_state = MovementState.planting;
		} 

		if (hit) 
		{

			move_state = MovementState.dead;
			// The enum is sent as its integer index, so dead arrives as 1.
			anim_control.SetInteger ("MovementState", (int)move_state);

		}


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
		planting,
		dead
	}



}
