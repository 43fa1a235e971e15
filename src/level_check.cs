using UnityEngine;

/// <summary>
/// Saves the index of each scene as it loads.
/// </summary>
public class level_check : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
 void OnLevelWasLoaded (int level) {
	
		
		// Application.loadedLevel is used, so it matches the level argument. This runs in the
		// newly loaded scene and needs this object to still exist there.
		PlayerPrefs.SetInt("current_level",Application.loadedLevel);
		
		
	
	
	}
}
