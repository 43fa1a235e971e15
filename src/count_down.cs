/*
 * Runs a level timer that counts down while the player has not shot and the game is not paused,
 * and draws the whole seconds left. The mission_failed scene loads after a delay when time runs
 * out or when a shot misses the target.
 */
using UnityEngine;
using System.Collections;

public class count_down : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        addshow = false;
	}
	
	public float timeLeft=10.0f;
    public GUISkin my_skin;
	
	string over= "game over";
    public pausebtn pause1;
    public bool addshow;
    public  firetchbtn my_cntrl;
    public AS_ActionCamera hit_check;
	
	void OnGUI()
	{
        GUI.skin = my_skin;
		// The cast truncates, so 9.7 seconds shows as 9.
		int timeint =(int)timeLeft;
        if (timeLeft >= 0 && !my_cntrl.shoot)
        {
            GUI.Label(new Rect((Screen.width / 2) - 380, 40, 200, 20), timeint.ToString());
        }

		if(timeLeft <= 0 && !my_cntrl.shoot)
		{
			GUI.Label(new Rect((Screen.width/2)-500,40,200,20),over);
            StartCoroutine(wait(2.0f));

		}
        if(my_cntrl.shoot && !(hit_check.target_hit))
        {
            StartCoroutine(wait(2.5f));
            // addshow lets the ad be requested only once, while a new wait coroutine still starts
            // on every GUI pass.
            if (!addshow)
            {
                GameObject.Find("unityadds").GetComponent<adscallunity>().ShowAd(string.Empty);
                addshow = true;

            }

        }



	}

    IEnumerator wait(float time)
    {
        yield return new WaitForSeconds(time);
        Application.LoadLevel("mission_failed");
    }
	
	// Update is called once per frame
	void Update () 
	{
		
        if(timeLeft >= 0 && !my_cntrl.shoot && !pause1.pause)
		timeLeft -= Time.deltaTime;
    
	}
}
