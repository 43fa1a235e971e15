/*
 * Sends an enemy's NavMeshAgent toward a target transform, then on a bullet collision marks it
 * dead, tells the animator and stops the agent by zeroing its speed.
 */
using UnityEngine;

public class enemy_navigator5 : MonoBehaviour
{

	public Animator anim_control;
	public MovementState move_state = MovementState.walking;
	public enemy_navigator5 navi;
	public GunHanddle fpscontrl;
	public NavMeshAgent nav_agent;

	private bool crowd_run;
	public Transform location;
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
			move_state = MovementState.walking;
		} 
		  
		// Clearing set_path after the first assignment means the destination is read from location
		// only once, so later moves of location are not followed.
		if (nav_agent.enabled && set_path) 
		{
			navi.nav_agent.destination = location.position;
			set_path = false;
		}

		if (hit) 
		{

			move_state = MovementState.dead;
			anim_control.SetInteger ("MovementState", (int)move_state);
			navi.nav_agent.speed = 0f;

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
		walking,
		dead
	}



}
