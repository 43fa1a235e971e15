// Stand-in for the ad SDK (not rebuilt): nothing is shown; it logs and records each call.
using UnityEngine;

public class adsmanager : MonoBehaviour {
	public bool initialised;

	public void loadinit()
	{
		Debug.Log("ads initialised");
		initialised = true;
	}
}

public class adscallunity : MonoBehaviour {
	public int shown;

	public void ShowAd(string zone)
	{
		Debug.Log("ad shown");
		shown++;
	}
}
