/*
 * Sends an enemy once along a NavMeshAgent path to location. It plays Running at speed 2.5 while
 * it has a path, and Dead at speed 0 after a bullet hit.
 */
using UnityEngine;

public class enemy_navigator : MonoBehaviour {
	
	public Animator anim_control;
	
	
	public MovementState move_state;
	public enemy_navigator navi;
	public GunHanddle fpscontrl;
	public NavMeshAgent nav_agent;

    private bool crowd_run;
    public Transform location;
    public Transform scatter_loc;
    private bool hit;
    private bool stop_idle;
    private bool set_path;

    public enum MovementState { Walking=0, Running=1, Dead=2, Idle = 3, Shooting = 4}
	// Use this for initialization
	void Start () 
	{
        hit = false;
        set_path = true;
        nav_agent.enabled = true;
        crowd_run = false;
        stop_idle = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
        // set_path makes this destination assignment happen only once.
        if (nav_agent.enabled && set_path )
        {
            navi.nav_agent.destination = location.position;
            set_path = false;
        }

        // This block sets speed back to 2.5 every frame, but the hit check below runs later in the
        // same frame, so a hit enemy still ends at speed 0 in the Dead state.
        if (nav_agent.hasPath)
        {
            print("in this function");
            move_state = MovementState.Running;
            navi.nav_agent.speed =2.5f;
            anim_control.SetInteger("MovementState", (int)move_state);
        }
        if (hit)
        {
            move_state = MovementState.Dead;
            anim_control.SetInteger("MovementState", (int)move_state);
            navi.nav_agent.speed = 0;
        }




    }

    void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Bullet")
		{
			hit = true;
		}
	}

	
}
