using UnityEngine;
/// <summary>
/// In-game pause button. Each tap on the DialogButton on its object flips pause, which info sets
/// and count_down and Navigator read.
/// </summary>
public class pausebtn : MonoBehaviour {
public bool pause;
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<DialogButton>().TouchDown_Click_Event += pauseToggle;
	}

	void pauseToggle(GameObject sender)
	{
		pause = !pause;
	}
}
