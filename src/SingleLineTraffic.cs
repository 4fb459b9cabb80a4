/*
 * Spawns traffic cars in one lane ahead of the player at regular intervals of player travel. It
 * reads the lane count from the PlayerControll on the same object, so it sits on the player;
 * InstnatiatePath enables these components and sets reverse.
 */
using UnityEngine;

public class SingleLineTraffic : MonoBehaviour {
	public GameObject[] trafficcarobj;
	public float speed;
	private float zposition;
	public enum Line{
		Leftline , Centerline ,Rightline, RightMostLine
		}
	public Line CurrentLine;
	public bool reverse;
	private float xposition;
	private int range;
	public int duration = 10;
	public int distance = 100;
	private bool cangenerate = true;
	// Use this for initialization
	void Start () {
		range = 0;
		switch((int)transform.GetComponent<PlayerControll>().noOfLanes){
		case 0:
		{
			// Lane x matches PlayerControll's targets: ±3 for two lanes, -4, 0 and 4 for three
			// lanes, and -5.5, -2, 2 and 5.5 for four lanes.
			xposition = CurrentLine == Line.Leftline?-3:3;
			break;
		}
		case 1:
		{
			xposition = CurrentLine == Line.Leftline?-4:CurrentLine==Line.Centerline?0:4;
			break;
		}
		case 2:
		{
			xposition = CurrentLine == Line.Leftline?-5.5f:CurrentLine==Line.Centerline?-2: CurrentLine == Line.Rightline? 2:5.5f;
			break;
		}
		}

		
	}
	// Update is called once per frame
	void Update () {
		if(!gamemanager.gamefailed && !gamemanager.gamefinished  && !gamemanager.gamepaused){			
			zposition = transform.position.z;
			// A car spawns when the player's z is within 3 past a multiple of duration - range,
			// and cangenerate blocks repeats until the remainder passes 3. With a divisor of 10, z
			// = 1202 gives a remainder of 2 and spawns once. Before 100 seconds the roll below is
			// always 0, and a new range applies only from the next check.
			if(zposition%(duration - range) < 3 && cangenerate){
				cangenerate = false;
				// range grows with play time, 10 per 50 seconds at most; a roll equal to duration
				// would make the modulo by zero, so it starts over at 0.
				range = Random.Range(0,(int)(Time.timeSinceLevelLoad/50))*10;
				if(range == duration)
					range = 0;
				int t = Random.Range (0, trafficcarobj.Length);
				// Cars appear distance units ahead, 100 by default, and get this lane's x,
				// direction and speed through AlwaysForward.
				Vector3 pos = new Vector3(xposition, 0.1f, PlayerControll.currentWaypoint + distance);
				GameObject newcarObj = (GameObject)Instantiate(trafficcarobj[t],pos,Quaternion.identity);
				newcarObj.GetComponent<AlwaysForward>().targetx = xposition;
				if(reverse){
					newcarObj.GetComponent<AlwaysForward>().reverse = true;
				}
				else{
					newcarObj.GetComponent<AlwaysForward>().reverse = false;
				}
				newcarObj.GetComponent<AlwaysForward>().Speed = speed;
			}
			if(zposition%(duration - range) > 3){
				cangenerate = true;
			}	
		}
	}
}
