/*
 * Drives the main menu. It mixes a Unity UI canvas with buttons drawn in OnGUI, and switches
 * panels on and off as the player moves from the title screen to the vehicle showroom, the map
 * list and the mode panel, and finally to a level load. State lives in two places. The private
 * layer value decides what OnGUI draws. PlayerPrefs keys hold coins, diamonds, experience,
 * unlocked cars and scenes, the sound setting and the lane and mode choices, and are read and
 * written here. Start hides the panels and applies the saved sound setting. Update then keeps the
 * coin label and the car lock buttons in step with PlayerPrefs every frame, and the public methods
 * are button handlers that move between panels or spend currency.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI.Extensions;

public class CanvasButtons : MonoBehaviour {
	/// <summary>
	/// Each menu panel is shown or hidden with SetActive rather than created or destroyed, so every
	/// one of these must be assigned in the Inspector or Start throws.
	/// </summary>
	public Transform pannel;
	public Transform scrollViewCars;
	public Transform scrollViewMaps;
	public Transform ShowRoom;
	public Transform ShowRoomCamera;
	public Transform pannelButton;
	public Transform pannelForMode;
	public Transform carpanel;
	public Transform BusShowRoom;
	public Texture coin;
	public Texture daimond;
	public GUIStyle coinStyle;
	public GUIStyle daimondStyle;
	public GUIStyle XpStyle;

	/// <summary>
	/// GUIStyles for the four OnGUI buttons; soundBtn's normal background is swapped at runtime to
	/// show the sound state.
	/// </summary>
	public GUIStyle playBtn;
	public GUIStyle moreBtn;
	public GUIStyle shareBtn;
	public GUIStyle soundBtn;
	public GUIStyle XPtextStyle;
	public GUIStyle songs;

	public Texture stageEmpty;
	public Texture stageFull;

	/// <summary>
	/// Selects the OnGUI screen; only mainLayer and SceneLayer have cases, so help and CarLayer
	/// draw nothing.
	/// </summary>
	mainMenuLayer layer;
	/// <summary>
	/// Count of the ten stage flags set to 1 for the current experience level, computed once in
	/// Start.
	/// </summary>
	private int xpstage;
	private int xp;
	public AudioSource ClickSound;

	public Image MenuBg;
	public Image CarSelectionBg;
	public Image simpleBg;


	public GameObject ExitPanel;
	public GameObject HelpPanel;
	public GameObject SongsPanel;

	public GameObject PakSongs;

	public UnityEngine.UI.Text Text1;
	bool check=false;
	void Start () {
		simpleBg.enabled = false;
		scrollViewMaps.gameObject.SetActive (false);
		BusShowRoom.gameObject.SetActive (false);
		ExitPanel.gameObject.SetActive (false);
		HelpPanel.gameObject.SetActive (false);
		SongsPanel.gameObject.SetActive (false);
		PakSongs.gameObject.SetActive (false);


		print ("Main");
		xpstage = 0;
		// Keys are built from the level and an index: with xp 3 the loop checks "3stage0" through
		// "3stage9" and adds one for each that holds 1, so xpstage ends between 0 and 10.
		xp = PlayerPrefs.GetInt ("ExperirnceLevel");
		for (int i = 0; i < 10; i++) {
			if (PlayerPrefs.GetInt (xp + "stage" + i) == 1)
				xpstage++;
		}
		layer = mainMenuLayer.mainLayer;
		scrollViewCars.gameObject.SetActive(false);
		ShowRoom.gameObject.SetActive (false);
		ShowRoomCamera.gameObject.SetActive (false);
		pannelButton.gameObject.SetActive (false);
		pannelForMode.gameObject.SetActive (false);

		//Change the font size depend on the resolution
		XpStyle.fontSize = (int)(Screen.width * 0.05f);
		// Both styles scale with screen width: 5% of 1080 pixels gives a font size of 54 after
		// truncation.
		XPtextStyle.fontSize = (int)(Screen.width * 0.05f);


		#region sound
		// Any nonzero soundOff counts as muted; the button texture and global listener volume are
		// set to match here, since the OnGUI toggle only changes them on a click.
		if (!(PlayerPrefs.GetInt ("soundOff") == 0)) {
			soundBtn.normal.background= Resources.Load("Sound_off") as Texture2D;
			AudioListener.volume = 0;
		} else {
			soundBtn.normal.background= Resources.Load("Sound_on") as Texture2D;
			AudioListener.volume = 1;
		}
		#endregion
		
		
	}

	void Update(){
		// The coin label is reread from PlayerPrefs every frame, so purchases show up without an
		// explicit refresh.
		Text1.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
		// While the car lock buttons are visible, child 0 is never touched, and child i (1 to 4)
		// shows only when it matches the current page and Car i is still 0. Example: on page 2
		// with Car2 at 0, child 2 turns on and children 1, 3 and 4 turn off; once Car2 becomes 1,
		// child 2 turns off too. Pages above 4 leave the children as they were.
		if(pannelButton.gameObject.activeSelf==true){
			switch(scrollViewCars.GetComponent<ScrollSnap> ().CurrentPage()){
			case 0:
				for(int i=1;i<pannelButton.childCount;i++){
					
					pannelButton.GetChild(i).gameObject.SetActive(false);
					
				}
				break;

			case 1:
				for(int i=1;i<pannelButton.childCount;i++){
					if(i==1){
						if(PlayerPrefs.GetInt("Car"+i)==0)
							pannelButton.GetChild(i).gameObject.SetActive(true);
						else
							pannelButton.GetChild(i).gameObject.SetActive(false);
						
					}
					else
						pannelButton.GetChild(i).gameObject.SetActive(false);
				}
				break;

			case 2:
				for(int i=1;i<pannelButton.childCount;i++){
					if(i==2){
						if(PlayerPrefs.GetInt("Car"+i)==0)
							pannelButton.GetChild(i).gameObject.SetActive(true);
						else
							pannelButton.GetChild(i).gameObject.SetActive(false);
						
					}
					else
						pannelButton.GetChild(i).gameObject.SetActive(false);
				}
				break;

			case 3:
				for(int i=1;i<pannelButton.childCount;i++){
					if(i==3){
						if(PlayerPrefs.GetInt("Car"+i)==0)
							pannelButton.GetChild(i).gameObject.SetActive(true);
						else
							pannelButton.GetChild(i).gameObject.SetActive(false);
						
					}
					else
						pannelButton.GetChild(i).gameObject.SetActive(false);
				}
				break;
			
			case 4:
				for(int i=1;i<pannelButton.childCount;i++){
					if(i==4){
						if(PlayerPrefs.GetInt("Car"+i)==0)
							pannelButton.GetChild(i).gameObject.SetActive(true);
						else
							pannelButton.GetChild(i).gameObject.SetActive(false);
						
					}
					else
						pannelButton.GetChild(i).gameObject.SetActive(false);
				}
				break;
			
			
			
			}
			
			
		}
		
		
		
		// The back key opens the exit prompt and moves layer to help, which stops OnGUI drawing
		// the title buttons until ExitNo resets it.
		if(Input.GetKeyDown(KeyCode.Escape))
		{ 
			ExitPanel.SetActive(true);
			HelpPanel.SetActive(false);
			layer=mainMenuLayer.help;
			ClickSound.Play ();
			
		}
		
	}

	/// <summary>
	/// Second step after the Play button: leaves the vehicle showroom for the map list.
	/// </summary>
	public void ShowRoomNext()
	{
		ClickSound.Play ();
		BusShowRoom.gameObject.SetActive (false);
		scrollViewMaps.gameObject.SetActive (true);
		print ("map");
		
	}




	/// <summary>
	/// Closing the exit prompt returns to mainLayer, so OnGUI draws its buttons again on the next
	/// pass.
	/// </summary>
	public void ExitNo(){

		layer=mainMenuLayer.mainLayer;
		MenuBg.enabled=true;
		scrollViewMaps.gameObject.SetActive(false);
		BusShowRoom.gameObject.SetActive (false);
		ExitPanel.SetActive(false);
		layer=mainMenuLayer.mainLayer;
		ClickSound.Play ();
		print ("level Back");
	}

	public void HelpNo(){
		
		layer=mainMenuLayer.mainLayer;
		MenuBg.enabled=true;
		scrollViewMaps.gameObject.SetActive(false);
		BusShowRoom.gameObject.SetActive (false);
			HelpPanel.SetActive (false);
		layer=mainMenuLayer.mainLayer;
		ClickSound.Play ();
		print ("level Back");
	}
	
	/// <summary>
	/// GameObject.Find only returns active objects, so PakSongs and Main Camera must be active when
	/// this runs or the chained calls throw. It re-enables the camera's AudioSource before
	/// returning to the main layer.
	/// </summary>
	public void SongsBack(){
		
		GameObject.Find ("PakSongs").SetActive (false);
		GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled=true;
		
		layer=mainMenuLayer.mainLayer;
		MenuBg.enabled=true;
		scrollViewMaps.gameObject.SetActive(false);
		BusShowRoom.gameObject.SetActive (false);
		HelpPanel.SetActive (false);
		
		SongsPanel.SetActive (false);
		layer=mainMenuLayer.mainLayer;
		ClickSound.Play ();
		print ("level Back");
	}
	
	/// <summary>
	/// Application.Quit has no effect in the Editor.
	/// </summary>
	public void ExitYes(){
		
		Application.Quit();
		print ("ExitExit");
	}


	/// <summary>
	/// Each map button stores a NoOfLanes value (2, 1 or 0) and then opens the mode panel.
	/// </summary>
	public void playScene1(){ ClickSound.Play ();
		PlayerPrefs.SetInt ("NoOfLanes", 2);
		scrollViewMaps.gameObject.SetActive (false);
		pannelForMode.gameObject.SetActive (true);
		print ("next play for select the scene");
	}

	
	public void playScene2(){ 
		PlayerPrefs.SetInt ("NoOfLanes", 1);
		scrollViewMaps.gameObject.SetActive (false);
		pannelForMode.gameObject.SetActive (true);
	}

	
	public void playScene3(){ 
		PlayerPrefs.SetInt ("NoOfLanes", 0);
		scrollViewMaps.gameObject.SetActive (false);
		pannelForMode.gameObject.SetActive (true);
	}
	

	/// <summary>
	/// Mode buttons write TwoWay and TimeBeat and then load a scene by build index; the prefs are
	/// written before the load call.
	/// </summary>
	public void OneWay(){ 
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 0);
		PlayerPrefs.SetInt ("TimeBeat", 0);
		
		Application.LoadLevel (1);

		print ("OneWay");
	}

	public void TwoWay(){ 
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt ("TimeBeat", 0);
		
		Application.LoadLevel (1);
		
		print ("TwoWay");
	}
	/// <summary>
	/// Sets the same flags as TwoWay but loads build index 2, 3 or 4 instead of 1.
	/// </summary>
	public void Azadi(){ 
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt ("TimeBeat", 0);
		
		Application.LoadLevel (2);
		
		print ("TwoWay");
	}
	public void Sindh(){ 
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt ("TimeBeat", 0);
		
		Application.LoadLevel (2);
		
		print ("TwoWay");
	}
	public void KPK(){ 
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt ("TimeBeat", 0);
		
		Application.LoadLevel (3);
		
		print ("TwoWay");
	}

	public void Balochistan(){ 
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt ("TimeBeat", 0);
		
		Application.LoadLevel (4);
		
		print ("TwoWay");
	}

	public void Timebeat(){ 
		ClickSound.Play ();
		
		// Random.Range with int arguments excludes the maximum, so TwoWay becomes 0 or 1 with even
		// odds.
		PlayerPrefs.SetInt ("TwoWay", UnityEngine.Random.Range(0,2));
		PlayerPrefs.SetInt ("TimeBeat", 1);
		
		
		Application.LoadLevel (1);
		
		print ("TimeBase");
	}

	/// <summary>
	/// The scroll page index picks the car. Page 0 always goes through. Pages 1 to 4 go through
	/// only once "CarN" is 1. Any other page matches no case and the click only plays the sound.
	/// </summary>
	public void PlayCar(){

		ClickSound.Play ();

		// The page index is copied into EnableCar only when the car may be used; a locked page
		// changes neither the pref nor the panels.
		switch(scrollViewCars.GetComponent<ScrollSnap> ().CurrentPage()){


		case 0:
			//Sweaper car
			PlayerPrefs.SetInt("EnableCar",0);

			scrollViewMaps.gameObject.SetActive(true);
			scrollViewCars.gameObject.SetActive(false);
			pannelButton.gameObject.SetActive(false);
			ShowRoom.gameObject.SetActive (false);
			ShowRoomCamera.gameObject.SetActive (false);
			simpleBg.enabled=true;
			break;


		case 1:
			//Sport car
			if(PlayerPrefs.GetInt("Car1")==1){

			PlayerPrefs.SetInt("EnableCar",1);
			
			scrollViewMaps.gameObject.SetActive(true);
			scrollViewCars.gameObject.SetActive(false);
			pannelButton.gameObject.SetActive(false);
			ShowRoom.gameObject.SetActive (false);
			ShowRoomCamera.gameObject.SetActive (false);
			
			simpleBg.enabled=true;
			}
			break;

		case 2:
			//Hover Car
			if(PlayerPrefs.GetInt("Car2")==1){
				
				PlayerPrefs.SetInt("EnableCar",2);
				
				scrollViewMaps.gameObject.SetActive(true);
				scrollViewCars.gameObject.SetActive(false);
				pannelButton.gameObject.SetActive(false);
				ShowRoom.gameObject.SetActive (false);
				ShowRoomCamera.gameObject.SetActive (false);
				
				simpleBg.enabled=true;
			}
			break;

		case 3:
			//Sp Car
			if(PlayerPrefs.GetInt("Car3")==1){
				
				PlayerPrefs.SetInt("EnableCar",3);
				
				scrollViewMaps.gameObject.SetActive(true);
				scrollViewCars.gameObject.SetActive(false);
				pannelButton.gameObject.SetActive(false);
				ShowRoom.gameObject.SetActive (false);
				ShowRoomCamera.gameObject.SetActive (false);
				
				simpleBg.enabled=true;
			}
			break;

		case 4:
			if(PlayerPrefs.GetInt("Car4")==1){
				
				PlayerPrefs.SetInt("EnableCar",4);
				
				scrollViewMaps.gameObject.SetActive(true);
				scrollViewCars.gameObject.SetActive(false);
				pannelButton.gameObject.SetActive(false);
				ShowRoom.gameObject.SetActive (false);
				ShowRoomCamera.gameObject.SetActive (false);
				
				simpleBg.enabled=true;
			}
			break;
		
		
		}
	}

	public void Unlock2(){

		// Coins are deducted only when both the coin and the experience thresholds are met. For
		// example, 60000 coins at level 7 leaves 10000 and sets UnlockScene2, after which the
		// CanvasScript on pannel is told to update.
		if(PlayerPrefs.GetInt("TotalCoins")>=50000 && PlayerPrefs.GetInt("ExperirnceLevel")>=7){
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-50000);
			PlayerPrefs.SetInt("UnlockScene2",1);
			pannel.GetComponent<CanvasScript>().updateCanvas();

		}

	}
	
	public void Unlock3(){
		// Same pattern: 100000 coins and level 15 for scene 3; Unlock4 needs 150000 coins and
		// level 23.
		if(PlayerPrefs.GetInt("TotalCoins")>=100000 && PlayerPrefs.GetInt("ExperirnceLevel")>=15){
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-100000);
			PlayerPrefs.SetInt("UnlockScene3",1);
			pannel.GetComponent<CanvasScript>().updateCanvas();

		}
	}
	
	public void Unlock4(){
		if(PlayerPrefs.GetInt("TotalCoins")>=150000 && PlayerPrefs.GetInt("ExperirnceLevel")>=23){
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-150000);
			PlayerPrefs.SetInt("UnlockScene4",1);
			pannel.GetComponent<CanvasScript>().updateCanvas();
			
		}
	}

	public void UnclockCar1Coins(){

		// The balance is checked before subtracting, so these calls never take it below zero; a
		// failed purchase changes nothing and gives no feedback.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 10000) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 10000);
			PlayerPrefs.SetInt ("Car1", 1);
		}



	}

	
	public void UnclockCar2Coins(){

		// Car2 can be bought either way, with 15000 coins at experience level 10 or more or with
		// 40 diamonds in UnclockCar2Daimond; both set the same Car2 flag.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 15000 && PlayerPrefs.GetInt ("ExperirnceLevel") >= 10) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 15000);
			PlayerPrefs.SetInt ("Car2", 1);
		}


	}

	
	public void UnclockCar2Daimond(){

		if (PlayerPrefs.GetInt ("TotalDaimonds") >=40) {
			PlayerPrefs.SetInt ("TotalDaimonds", PlayerPrefs.GetInt ("TotalDaimonds") - 40);
			PlayerPrefs.SetInt ("Car2", 1);
		}

		
	}
	
	public void UnclockCar3Daimond(){

		// Car3 costs 90 diamonds and Car4 costs 180; neither has a coin path here.
		if (PlayerPrefs.GetInt ("TotalDaimonds") >=90) {
			PlayerPrefs.SetInt ("TotalDaimonds", PlayerPrefs.GetInt ("TotalDaimonds") - 90);
			PlayerPrefs.SetInt ("Car3", 1);
		}

		
	}
	
	public void backcar(){
		
		// Leaves the car list and showroom camera; layer goes back to mainLayer so OnGUI shows the
		// title buttons.
		layer=mainMenuLayer.mainLayer;
		scrollViewCars.gameObject.SetActive(false);
		ShowRoom.gameObject.SetActive (false);
		ShowRoomCamera.gameObject.SetActive (false);
		pannelButton.gameObject.SetActive(false);
		ClickSound.Play ();
		
	}

	public void mapback(){
		
		// Steps back from the map list to the vehicle showroom, keeping the plain background on.
		simpleBg.enabled = true;

		scrollViewMaps.gameObject.SetActive(false);

		BusShowRoom.gameObject.SetActive (true);
		ClickSound.Play ();
		print ("level Back");
	}

	
	public void ShowBack(){
		
		// Leaves the showroom entirely and goes back to the title screen.
		layer=mainMenuLayer.mainLayer;
		MenuBg.enabled=true;
		scrollViewMaps.gameObject.SetActive(false);
		
		BusShowRoom.gameObject.SetActive (false);
		ClickSound.Play ();
		print ("level Back");
	}

	public void moodback(){
		ClickSound.Play ();
		// Undoes playSceneN by hiding the mode panel and showing the map list again; the stored
		// NoOfLanes stays as it was.
		pannelForMode.gameObject.SetActive (false);
		scrollViewMaps.gameObject.SetActive (true);
		print ("level xxxxxxxxxxx");
		
	}
	
	public void UnclockCar4Daimond(){

		if (PlayerPrefs.GetInt ("TotalDaimonds") >=180) {
			PlayerPrefs.SetInt ("TotalDaimonds", PlayerPrefs.GetInt ("TotalDaimonds") - 180);
			PlayerPrefs.SetInt ("Car4", 1);
		}

		
	}


	/// <summary>
	/// Screens OnGUI can be on; a new value needs its own case in OnGUI or nothing is drawn for it.
	/// </summary>
	enum mainMenuLayer{
		
		mainLayer,
		SceneLayer,
		CarLayer,
		help,

	}

	void OnGUI() {

		// OnGUI can run several times per frame; the button branches act only on the event where
		// GUI.Button reports a click.
		switch (layer) {
			
		case mainMenuLayer.mainLayer:
		

				MenuBg.enabled=true;
			// The button rects are fractions of the screen: on 1920x1080 the Play button sits at x
			// 192, y 486 with size 672x75.6, and the next two buttons step down by 8% of the
			// height.
			CarSelectionBg.enabled=false;


			//PlayButton
			if (GUI.Button (new Rect (Screen.width * 0.1f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.07f), "", playBtn)) {
				scrollViewMaps.gameObject.SetActive(false);
				scrollViewCars.gameObject.SetActive(false);
				pannelButton.gameObject.SetActive(false);
				ShowRoom.gameObject.SetActive (false);
				ShowRoomCamera.gameObject.SetActive (false);
				
				simpleBg.enabled=true;

				// Play opens the vehicle showroom and switches to SceneLayer, so from the next
				// pass OnGUI turns MenuBg off instead of drawing these buttons.
				BusShowRoom.gameObject.SetActive(true);
				
				layer= mainMenuLayer.SceneLayer;
				print ("PlayBtn");
				
			}

			//more button
			if (GUI.Button (new Rect (Screen.width * 0.1f, Screen.height * 0.53f, Screen.width * 0.35f, Screen.height * 0.07f), "", moreBtn)) {
				print ("Help");
				HelpPanel.SetActive(true);
				ExitPanel.SetActive(false);
				layer=mainMenuLayer.help;
				
				ClickSound.Play ();
			}
			//Share 
			if (GUI.Button (new Rect (Screen.width * 0.1f, Screen.height * 0.61f, Screen.width * 0.35f, Screen.height * 0.07f), "", shareBtn)) {
				
				ExitPanel.SetActive(true);
				HelpPanel.SetActive (false);
				layer=mainMenuLayer.help;
				ClickSound.Play ();
				
			}
			

			//sound Button
			
			if (GUI.Button (new Rect (Screen.width * 0.82f, Screen.height * 0.12f, Screen.width * 0.13f, Screen.height * 0.09f), "", soundBtn)) {
				// Flips soundOff between 0 and 1 and applies it at once through the listener
				// volume and button texture; Start reapplies the saved value on the next load.
				if (PlayerPrefs.GetInt ("soundOff") == 0) {
					soundBtn.normal.background = Resources.Load("Sound_off") as Texture2D;
					AudioListener.volume = 0;
					PlayerPrefs.SetInt ("soundOff", 1);
					ClickSound.Play ();
				} else {
					soundBtn.normal.background = Resources.Load("Sound_on") as Texture2D;
					AudioListener.volume = 1;
					PlayerPrefs.SetInt ("soundOff", 0);
				}
				
				
			}

			break;
		case mainMenuLayer.SceneLayer:
			MenuBg.enabled=false;
			
			break;
		
		}
	}

	void OnApplicationQuit(){
		
		// On quit, and when the app is paused, the same local notification call is made with id 1.
		LocalNotification.SendNotification(1, 7200L, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
	}
	
	void OnApplicationPause (bool paused)
	{
		if (paused) {
			LocalNotification.SendNotification(1, 7200L, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
		}
	}

	public void btnCycle()
	{
		// These handlers open fixed store pages with Application.OpenURL and change no menu state.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bicycle.racing");
	}
	public void btnChicken()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.infected.chicken.shooter");
	}
	public void btnArcherShooter()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.the.archer.shooter3d");
	}
	public void btnArmySoldier()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.us.army.soldier.sniper.shoot");
	}
	public void btnAnimalHunter()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jungle.hunting.action3d");
	}
	public void btnMonsterAttack()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.angry.monster.shooting");
	}
}
