/*
 * Drives the main menu: Start wires each button's touch-down event to a handler, and the handlers
 * start the game, open store pages, show or hide the exit confirmation, slide the settings toggles
 * in and out, and flip the sound and music preferences. Whether the settings panel is open is held
 * in isSettingsClose. Sound and music state live in PlayerPrefs, where 0 is treated as on and 1 as
 * off.
 */
using UnityEngine;

public class ButtonTapBehaviour : MonoBehaviour {
	
	// Reference of Import Buttons related to main Menu
	public GameObject playButton,moreButton,rateUsButton,exitButton, gameCenterButton,fbButton, achievmentButton,
	settingButton,soundToggleButton,musicToggleButton, exitPopUp,exitYesButton,exitNoButton,bgScreen,loadingScreen;

	public adsmanager adsm;
	
	//Boolean variables and bool states
	bool isSettingsClose = true;

	// Use this for initialization
	void Start ()
	{		
		//Button Program
		playButton.GetComponent<DialogButton> ().TouchDown_Click_Event += startGame;
		moreButton.GetComponent<DialogButton> ().TouchDown_Click_Event += moreGame;
		rateUsButton.GetComponent<DialogButton> ().TouchDown_Click_Event += RateUS;
		settingButton.GetComponent<DialogButton> ().TouchDown_Click_Event += SettingToggle;
		soundToggleButton.GetComponent<DialogButton> ().TouchDown_Click_Event += SoundToggle;
		musicToggleButton.GetComponent<DialogButton> ().TouchDown_Click_Event += MusicToggle;
		exitButton.GetComponent<DialogButton> ().TouchDown_Click_Event += exitFunction;
		exitYesButton.GetComponent<DialogButton> ().TouchDown_Click_Event += YesButtonFunction;
		exitNoButton.GetComponent<DialogButton> ().TouchDown_Click_Event += NoButtonFunction;
		
		//Ending Button Program
		
		//Deafult PlayerPrefs condition
		PlayerPrefs.SetInt ("music", 0);
		PlayerPrefs.SetInt ("sound", 0);
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	void startGame(GameObject sender)
	{
		// Invoke calls loadLevelSelection by its name string one second later, so renaming that
		// method breaks the delayed load.
		Invoke ("loadLevelSelection", 1f);
	}

	void loadLevelSelection()
	{
		Application.LoadLevel (1);
		adsm.loadinit ();
	}

	void moreGame(GameObject sender)
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		Application.Quit ();
	}
	
	void RateUS(GameObject sender)
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sniper");
	}
	
	void GameCenterIGame(GameObject sender)
	{
	}
	
	void exitFunction(GameObject sender)
	{
		// Shows the backdrop and popup and hides the three main buttons; NoButtonFunction reverses
		// exactly these five changes.
		bgScreen.SetActive (true);
		exitPopUp.SetActive (true);
		playButton.SetActive (false);
		moreButton.SetActive (false);
		rateUsButton.SetActive (false);
	}
	
	void YesButtonFunction(GameObject sender)
	{
		Application.Quit ();
	}
	
	void NoButtonFunction(GameObject sender)
	{
		bgScreen.SetActive (false);
		exitPopUp.SetActive (false);
		playButton.SetActive (true);
		moreButton.SetActive (true);
		rateUsButton.SetActive (true);
	}

	void Achievments(GameObject sender)
	{
	}

	void Facebook(GameObject sender)
	{

	}

	void SettingToggle(GameObject sender)
	{
		// A tap is ignored while either toggle still has a tween running, so a slide cannot be
		// reversed halfway and leave the buttons off their rest positions.
		if (iTween.Count (soundToggleButton) > 0 || iTween.Count (musicToggleButton) > 0) {
			return;
		}
		
		if (isSettingsClose) {
			soundToggleButton.SetActive(true);
			musicToggleButton.SetActive(true);
			isSettingsClose=false;
			
				// When opening, sound moves up 1.5 units over 0.4 s after a 0.3 s delay, and music
				// moves up 3 units over 0.8 s after a 0.5 s delay, so music finishes at 1.3 s.
				iTween.MoveBy (soundToggleButton, iTween.Hash ("y",1.5f, "time",0.4f, "delay", 0.3f, "easeType","easeInOutExpo"));
				iTween.MoveBy (musicToggleButton, iTween.Hash ("y",3f, "time",0.8f, "delay", 0.5f, "easeType","easeInOutExpo"));

			} else {
				isSettingsClose=true;
				
				iTween.MoveBy (soundToggleButton, iTween.Hash ("y",-1.5f, "time",0.4f, "delay", 0.3f, "easeType","easeInOutExpo"));
				iTween.MoveBy (musicToggleButton, iTween.Hash ("y",-3f, "time",0.8f, "delay", 0.5f, "easeType","easeInOutExpo"));
				// The buttons are hidden at 1.4 s, just after the longer move back ends at 0.5 +
				// 0.8 = 1.3 s.
				Invoke ("ActiveState",1.4f);
			}
	}
	
	void ActiveState()
	{
		soundToggleButton.SetActive (false);
		musicToggleButton.SetActive (false);
	}

	void SoundToggle(GameObject sender)
	{
		// 0 becomes 1 with the off sprite, and 1 becomes 0 with the on sprite; any other stored
		// value changes nothing.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			PlayerPrefs.SetInt("sound",1);
			soundToggleButton.gameObject.GetComponent<SpriteRenderer>().sprite =(Sprite) Resources.Load ("mainmenu/soundoff",typeof(Sprite));
			
		} else if (PlayerPrefs.GetInt ("sound") == 1) {
			PlayerPrefs.SetInt("sound",0);
			soundToggleButton.gameObject.GetComponent<SpriteRenderer>().sprite =(Sprite) Resources.Load ("mainmenu/soundon",typeof(Sprite));
		}
	}

	void MusicToggle(GameObject sender)
	{
		
		if (PlayerPrefs.GetInt ("music") == 0) 
		{
			PlayerPrefs.SetInt("music",1);
			musicToggleButton.gameObject.GetComponent<SpriteRenderer>().sprite =(Sprite) Resources.Load ("mainmenu/musicoff",typeof(Sprite));
			audio.Pause();
		} else if (PlayerPrefs.GetInt ("music") == 1) 
		{
			PlayerPrefs.SetInt("music",0);
			musicToggleButton.gameObject.GetComponent<SpriteRenderer>().sprite =(Sprite) Resources.Load ("mainmenu/musicon",typeof(Sprite));
			audio.Play();
			
		}
	}
}
