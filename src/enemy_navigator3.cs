/*
 * Walks an enemy toward location on its NavMeshAgent and switches it to the Running animation
 * about three seconds after it starts. A bullet hit stops it with the Dead state.
 */
using UnityEngine;
using System.Collections;

public class enemy_navigator3 : MonoBehaviour {
	
	public Animator anim_control;
	
	
	public MovementState move_state;
	public enemy_navigator3 navi;
	public GunHanddle fpscontrl;
	public NavMeshAgent nav_agent;

    private bool crowd_run;
    public Transform location;
    public Transform scatter_loc;
    private bool hit;
    private bool start_running;
    private bool set_path;

    public enum MovementState { Walking=0, Running=1, Dead=2}
	// Use this for initialization
	void Start () 
	{
        hit = false;
        set_path = true;
        nav_agent.enabled = true;
        start_running = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
        // Each frame before start_running is set starts another 3-second wait, so the first one
        // ends the walk about 3 seconds after the first Update; later ones only set the flag
        // again.
        if(!start_running)
            StartCoroutine(wait(3.0f));
        if (nav_agent.enabled && set_path )
        {
            navi.nav_agent.destination = location.position;
            set_path = false;
        }

        if (nav_agent.hasPath && !start_running)
        {
            move_state = MovementState.Walking;
            anim_control.SetInteger("MovementState", (int)move_state);
        }
        if (start_running && !hit)
        {
            move_state = MovementState.Running;

            anim_control.SetInteger("MovementState", (int)move_state);

        }
        // Once hit, the Running block is skipped, and Dead reaches the animator through the
        // SetInteger call at the end of Update.
        if (hit)
        {
            move_state = MovementState.Dead;
            navi.nav_agent.speed = 0;

            
        }


        anim_control.SetInteger("MovementState", (int)move_state);




    }

    void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Bullet")
		{
			hit = true;
		}
	}

    IEnumerator wait(float time)
    {
        yield return new WaitForSeconds(time);
        start_running = true;
        
    }
}
