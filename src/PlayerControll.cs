/*
 * Drives the player's vehicle down the road and changes lanes on swipes or screen taps. Each
 * physics step it publishes its z as currentWaypoint for the spawners, reads input and ramps the
 * speed. It then moves forward while turning to face a point 20 units ahead at the target lane x,
 * so lane changes happen by steering. MoveLeft and MoveRight step that target x through the
 * positions for the lane count read from preferences in Start. When a failed run slows the vehicle
 * to zero, the step stops time and shows the UI.
 */
using UnityEngine;

public class PlayerControll : MonoBehaviour {
	private GameObject way ;
	private SwipeControls swpc;
	/// <summary>
	/// Static so spawners can read the player's z without a reference; it is refreshed at the start
	/// of every FixedUpdate.
	/// </summary>
	public static float currentWaypoint;
	private float targetx ;
	private int pressLatch ;
	public float speed = 2;
	public Transform lookat;
	public Transform[] particle;

	public Transform followcamera ;
	public float cameradistance = 5 ;
	private bool left;
	private bool right;
	private float time;
	public enum NoOfLane{
		twoLane,
		threeLane,
		FourLane,
	}
	public NoOfLane noOfLanes;
	[HideInInspector] 
	public bool twoWay;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		// The stored int maps straight to the enum: 0 is two lanes, 1 is three, 2 is four.
		noOfLanes = (NoOfLane)PlayerPrefs.GetInt("NoOfLanes");
		if(PlayerPrefs.GetInt("TwoWay") == 0){
			twoWay = false;
		}
		else{
			twoWay = true;
		}
		GUIManagerScript.showUI = false;
		time = 0 ;
		left = right = false;
		targetx = 0;
		swpc = GetComponent <SwipeControls>();
		
	}
	
	void FixedUpdate(){
		currentWaypoint = transform.position.z;
		if(!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused){	
			if(gamemanager.isswipe){
				string dir = swpc.getSwipeDirection().ToString();
				if(dir == "Right"){
					MoveRight();
				}
				if(dir == "Left"){
					MoveLeft();
				}
			}else{
				if(Input.GetMouseButton(0)){
					
					// The latch allows one lane change per press; releasing the button resets it.
					if(Input.mousePosition.x >= Screen.width / 2 && pressLatch == 0){
						
						MoveRight();
						pressLatch = 1;
					}
					if(Input.mousePosition.x < Screen.width / 2 && pressLatch == 0){
						
						MoveLeft();
						pressLatch=1;
					}
					
				}
				if(Input.GetMouseButtonUp(0)){
					
					pressLatch=0;	
				}	
			}
			
		}
		
		// After a failure, speed drops by 1 each step until 0; then the body goes kinematic, time
		// stops and the UI shows. Otherwise speed rises by 1 each step while it is at most 70, so
		// it tops out at 71.
		if(gamemanager.gamefailed  &&  speed >0){
			speed--;
		}else if(speed <= 0){
			GetComponent<Rigidbody>().isKinematic =true;
			Time.timeScale = 0;
			GUIManagerScript.showUI = true;
		}else if(speed <=70){
			speed++;
		}

		Vector3 centerPos = new Vector3 (targetx,0,currentWaypoint + 20);
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
		lookat.position = centerPos;
		transform.LookAt(lookat.transform);
		if(!gamemanager.gamefailed){
			// The camera's x eases toward the lane at deltaTime per step and its z eases toward
			// cameradistance behind at three times that rate; once the run fails, the camera stops
			// following.
			followcamera.transform.position = new Vector3(Mathf.Lerp(followcamera.transform.position.x,targetx,Time.deltaTime),followcamera.transform.position.y,Mathf.Lerp(followcamera.transform.position.z,transform.position.z-cameradistance,Time.deltaTime*3));
		}

		PlayerPrefs.SetInt("Skid",0);

	}
	public void MoveLeft(){
		switch((int)noOfLanes){
		case 0:
		{
			targetx = -3;
			break;
		}
		case 1:
		{
			// Three lanes: 4 goes to 0 and 0 goes to -4, while -4 stays put.
			if(targetx >= 0){
				targetx = targetx == 0?-4:0;
			}
			break;
		}
		case 2:
		{
			// Four-lane stepping: 5.5 goes to 2, -2 and -5.5 to -5.5, and anything else to -2.
			targetx = targetx == 5.5f?2:targetx<=-2?-5.5f:-2;
			break;
		}
		}
		left = true;
		time = (Time.timeSinceLevelLoad) + 0.05f;
	}
	public void MoveRight(){
		switch((int)noOfLanes){
		case 0:
		{
			targetx = 3;
			break;
		}
		case 1:
		{
			if(targetx <= 0){
				targetx = targetx == 0?4:0;
			}
			break;
		}
		case 2:
		{
			// Four lanes moving right: -5.5 goes to -2, -2 to 2, and 2 or 5.5 to 5.5.
			if(targetx == -5.5f){
				targetx = -2;
			}
			else{
				targetx = targetx >= 2 ?5.5f : 2;	
			}
			break;
		}
		}
		right = true;
		time = (Time.timeSinceLevelLoad) + 0.05f;
	}
	
}
