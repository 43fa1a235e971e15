/*
 * Drives a hostage Animator: its MovementState integer follows move_state every frame, and
 * move_state turns to dead seven seconds after the first Update.
 */
using UnityEngine;
using System.Collections;

public class hostage : MonoBehaviour {
bool timer_started;

 public enum MovementState{
     idle = 0,
     dead = 1
 }
 
    public MovementState move_state;
    public Animator anim_control;
    // Use this for initialization
    void Start () {
    timer_started=false;

    }
    
    // Update is called once per frame
    void Update () {
    
    if(!timer_started)
{
   // The flag makes sure only one timer coroutine is ever started.
   StartCoroutine(wait(7.0f));
   timer_started=true;
}
     anim_control.SetInteger ("MovementState", (int)move_state);
    }
    IEnumerator wait(float time)
    {
    yield return new WaitForSeconds(time);
      move_state= MovementState.dead;
       
          }

}
