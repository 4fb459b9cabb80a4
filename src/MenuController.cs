/*
 * Runs the main menu as a set of panels, one shown at a time: main, showroom, modes, help and
 * exit. Each button handler plays the click sound, calls the ad managers and swaps the active
 * panels. The mode buttons write the TwoWay and TimeBeat preferences that the gameplay scripts
 * read, then load a scene by build index. The soundOff preference, where 1 means muted, is kept in
 * step with the mute flag of C_audio's AudioSource and with which sound button is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour {
	public GameObject main,exit,showroom,modes,help;
	public Text Text1;
	public GameObject loading;
	public AudioSource ClickSound;
	public GameObject soundOn,soundOff;
	public GameObject C_audio;
	// Use this for initialization
	void Start () {
		AdsManagerFb.instance.ShowBanner();
		// Time scale is global, and PlayerControll sets it to 0 when a run ends, so it is put back
		// to 1 here.
		Time.timeScale = 1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		main.SetActive(true);
		modes.SetActive(false);
		help.SetActive(false);
		showroom.SetActive(false);
		exit.SetActive(false);
		loading.SetActive(false);
		// A missing key reads as 0, so sound starts on; the soundOff button is the one shown while
		// audio plays.
		if(PlayerPrefs.GetInt("soundOff") == 0){
			//Audio is open
			soundOn.SetActive(false);
			soundOff.SetActive(true);				
			C_audio.GetComponent<AudioSource>().mute = false;
		}else{
			//Audio is off
			soundOff.SetActive(false);
			soundOn.SetActive(true);			
			C_audio.GetComponent<AudioSource>().mute = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The coin total is read from preferences every frame, so changes made elsewhere show up
		// without a refresh call.
		Text1.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape opens the exit panel only from the main panel; on the other panels it does
			// nothing.
			if(main.activeInHierarchy){							 
				exitbtn ();
			}
	    }
	}
	
	public void soundON(){
		// The preference check makes repeated presses change nothing, so the button, the
		// preference and the mute flag stay together.
		if(PlayerPrefs.GetInt("soundOff") == 1){
			//Audio is close
			C_audio.GetComponent<AudioSource>().mute = false;
			PlayerPrefs.SetInt("soundOff",0);
			ClickSound.Play ();
			soundOn.SetActive(false);
			soundOff.SetActive(true);
		};
	}
	public void soundOFF(){
		if(PlayerPrefs.GetInt("soundOff") == 0){
			//Audio is open
			C_audio.GetComponent<AudioSource>().mute = true;
			PlayerPrefs.SetInt("soundOff",1);
			soundOff.SetActive(false);
			soundOn.SetActive(true);
		};

	}

	public void startbtn(){
		AdsManager.Instance.showBanner1();
		ClickSound.	Play ();
		main.SetActive (false);showroom.SetActive (true);

	}
	public void busNext(){
		AdsManagerFb.instance.ShowInterstitialFB();
		ClickSound.	Play ();
		showroom.SetActive (false);main.SetActive (false);modes.SetActive (true);
	}

	public void showroomBCK(){
		AdsManagerFb.instance.HideRectangle();
		AdsManager.Instance.hideBanner1();
		AdsManager.Instance.ShowInterstitail();
		ClickSound.	Play ();
		showroom.SetActive (false);main.SetActive (true);
	}
	public void modeBCK(){
		AdsManager.Instance.ShowInterstitail();
		ClickSound.	Play ();
		modes.SetActive (false);showroom.SetActive (true);
	}
	public void punjab(){
		AdsManager.Instance.ShowInterstitail();
		AdsManager.Instance.hideBanner();
		AdsManagerFb.instance.HideBanner();
		ClickSound.	Play ();

		// TwoWay 1 makes PlayerControll set twoWay, which reverses the right-hand lanes in
		// InstnatiatePath; TimeBeat 0 keeps bonus-time pickups from spawning.
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt ("TimeBeat", 0);
		loading.SetActive(true);
		// Loads the scene at build index 1; iPunjab does the same with index 2.
		Application.LoadLevel(1);
	}	
	public void iPunjab(){
		AdsManager.Instance.ShowInterstitail ();
		AdsManager.Instance.hideBanner();
		AdsManagerFb.instance.HideBanner();
		ClickSound.	Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt ("TimeBeat", 0);
		loading.SetActive(true);
		Application.LoadLevel(2);
	}


	public void exitbtn(){
		AdsManagerFb.instance.ShowRectangle();
		AdsManager.Instance.ShowInterstitail();
		ClickSound.	Play ();
		main.SetActive (false);
		exit.SetActive (true);

	}
	public void no(){
		AdsManagerFb.instance.ShowInterstitialFB();
		AdsManagerFb.instance.HideRectangle();
		ClickSound.Play ();
		main.SetActive (true);
		exit.SetActive (false);

	}
	public void yes(){
		Application.Quit ();

	}
	public void HELP(){
		AdsManager.Instance.ShowInterstitail();
		ClickSound.	Play ();
		main.SetActive (false);help.SetActive (true);
	}
	public void helpback(){
		AdsManagerFb.instance.ShowInterstitialFB();
		ClickSound.Play ();
		help.SetActive (false);
		main.SetActive (true);
	}

	public void rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.busgame");
	}  
}
