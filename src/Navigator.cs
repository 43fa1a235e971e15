/*
 * Moves a walker with a NavMeshAgent toward location and picks its animation state each frame. It
 * is Walking while it has a path, Running at speed 3 once the gun's fire_touch is seen, and Dead
 * at speed 0 after a bullet collision; pausebtn's pause flag stops and resumes the agent.
 */
using UnityEngine;

public class Navigator : MonoBehaviour {
	
	public Animator anim_control;
	
	
	public MovementState move_state;
	public Navigator navi;
	public GunHanddle fpscontrl;
	public NavMeshAgent nav_agent;

    private bool crowd_run;
    public Transform location;
    public Transform scatter_loc;
    private bool hit;
    public pausebtn ispause;
    private bool set_path;




    public enum MovementState { Walking=0, Running=1, Dead=2}
	// Use this for initialization
	void Start () 
	{
        hit = false;
        nav_agent.enabled = true;
        crowd_run = false;
        set_path = true;
        print("name of obj" + this.gameObject.name);
	  }
	
	// Update is called once per frame
	void Update () 
	{
		

        // The destination is set once, on the first frame the agent is enabled.
        if (nav_agent.enabled && set_path )
        {
            navi.nav_agent.destination = location.position;
            set_path = false;
        }

        if (ispause.pause)
        {
            if (nav_agent.isActiveAndEnabled)
            {
                nav_agent.Stop();
            }
           
        }
        else
        {
            nav_agent.Resume();
        }

        if (nav_agent.hasPath && !fpscontrl.fire_touch && !hit && !ispause.pause)
        {

            move_state = MovementState.Walking;
        }
        // crowd_run stays true once set, so the walker keeps speed 3 after fire_touch turns off,
        // even though move_state goes back to Walking while the path remains.
        if (fpscontrl.fire_touch)
        {
            move_state = MovementState.Running;
            crowd_run=true;
        }
        if (crowd_run && !hit && !ispause.pause)
        {
            crowd_scatter();
        }

		// This check comes after the others, so Dead overrides Walking or Running in the same
		// frame; hit is never cleared.
		if (hit && !ispause.pause)
        {
            move_state = MovementState.Dead;
            anim_control.SetInteger("MovementState", (int)move_state);
            navi.nav_agent.speed = 0;
        }


        anim_control.SetInteger("MovementState", (int)move_state);




    }

    void crowd_scatter()
    {
        navi.nav_agent.speed = 3;
    }

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Bullet")
		{
			hit = true;
            print("hit");
		}
	}

	void OnAnimatorMove() 
	{

	}
}
