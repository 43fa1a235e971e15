/*
 * Shows the level buttons the player has unlocked and hides their locks. A tap stores the button's
 * index plus one in StaticVariables.currentLevel, and one second later the scene named after the
 * tapped GameObject is loaded.
 */
using UnityEngine;

public class LevelSelectionBehaviour : MonoBehaviour 
{
	public GameObject[] levels, locks;
	public GameObject loadingScreen, mainmenu;
	string LevelName;
	// Use this for initialization
	void Start () 
	{
		mainmenu.GetComponent<DialogButton>().TouchDown_Click_Event+=loadMainMenu;

		// A missing key reads as 0, so on first launch one level is unlocked.
		if (PlayerPrefs.GetInt ("UnlockedLevel") == 0) 
		{
			PlayerPrefs.SetInt("UnlockedLevel",1);
		}

		checkLevels ();


		for (int i=0; i<=StaticVariables.MaxLevels-1;i++) 
		{
			DialogButton button=levels[i].gameObject.GetComponent<DialogButton>();
			if(button!=null)
			{
				button.TouchDown_Click_Event+=selectLevel;
				button.Tagging=i;
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void loadMainMenu(GameObject sender)
	{
		print ("mainmenu");
		Application.LoadLevel(0);
	}

	void checkLevels()
	{
		int unlocked = PlayerPrefs.GetInt ("UnlockedLevel");

		StaticVariables.unlockedLevel = unlocked;
		//Locks

			for(int i=0; i<unlocked-1;i++)
			{
				locks[i].SetActive(false);
			}
		
		for (int i = 0; i < unlocked; i++)
		{
			levels[i].SetActive(true);
		}
	}

	void selectLevel(GameObject sender)
	{	
		StaticVariables.currentLevel = sender.gameObject.GetComponent<DialogButton> ().Tagging+1;
		print ("Level Tag "+StaticVariables.currentLevel);
		LevelName=sender.gameObject.name;
		Invoke ("loadNextLevel", 1f);
	}

	void loadNextLevel()
	{
		Application.LoadLevel (LevelName);
	}
}
