/*
 * Spawns pickups and a truck on the road ahead of the player, each on its own repeating timer.
 * Each timer holds the level time of its next spawn. Start sets every timer one duration after
 * load. While the game is neither failed, finished nor paused, Update spawns once a timer has
 * passed and moves that timer one duration later. The spawn z comes from the static
 * PlayerControll.currentWaypoint. The lane x comes from the lane count that the waitTwoSec
 * coroutine reads from the PlayerControll on the same object, two seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class InstantiatePowerUps : MonoBehaviour {
	public int magnetDutation;
	public int turboDutation;
	public int shieldDutation;
	public int coinsDutation;
	public int truckDuration;
	public int bonusTimeDuration;
	public Transform magnet,turbo,shield;
	public Transform[] truckPower;
	public Transform[] coins;
	public Transform bonusTime;
	/// <summary>
	/// Stays 0, the two-lane layout, until waitTwoSec sets it, so spawns in the first two seconds
	/// use two-lane positions.
	/// </summary>
	private int noOfLanes;
	private float magnetTime;
	private float turboTime;
	private float shieldTime;
	private float coinsTime;
	private float truckTime;
	private float bonusTimeTime;
	// Use this for initialization
	void Start () {
		magnetTime = Time.timeSinceLevelLoad + magnetDutation;
		turboTime = Time.timeSinceLevelLoad + turboDutation;
		shieldTime = Time.timeSinceLevelLoad + shieldDutation;
		coinsTime = Time.timeSinceLevelLoad + coinsDutation;
		truckTime = Time.timeSinceLevelLoad + truckDuration;
		bonusTimeTime = Time.timeSinceLevelLoad + bonusTimeDuration;
		StartCoroutine (waitTwoSec());	
	}
	
	// Update is called once per frame
	void Update () {
		// Timers are only checked while this holds, so a timer that came due during a pause fires
		// on the first frame after it.
		if(!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused){
			if(magnetTime < Time.timeSinceLevelLoad){
				// Integer Random.Range excludes its upper bound, so the pickup appears 1000 to
				// 1999 units ahead of the player's z.
				int distanceAhead = Random.Range(1000,2000);
				float x = 0.0f;
				switch (noOfLanes) {
				case 0:
				{
					// Two lanes: a roll of 0 or 1 gives x = -2 or 2.
					x = Random.Range(0,2)*4-2;
					break;
				}
				case 1:
				{
					// Three lanes: a roll of -1, 0 or 1 gives x = -4, 0 or 4.
					x = Random.Range(-1,2)*4;
					break;
				}
				case 2:
				{
					// Four lanes: a roll of -2 to 2 gives x = -5, -2.5, 0, 2.5 or 5.
					x = Random.Range (-2,3)*2.5f;
					break;	
				}
				}
				Vector3 pos = new Vector3(x, 1,PlayerControll.currentWaypoint +distanceAhead );
				magnetTime = Time.timeSinceLevelLoad + magnetDutation;
				Transform newMagnet = Instantiate(magnet,pos,Quaternion.Euler(90,0,0)) as Transform;
				// Spawned magnets, shields, turbos and coin sets get their powerUpsScript enabled;
				// the truck and bonus-time spawns below do not.
				newMagnet.GetComponent<powerUpsScript>().enabled = true;		
			}
			if(shieldTime < Time.timeSinceLevelLoad){
				int distanceAhead = Random.Range(1000,2000);
				float x = 0.0f;
				switch (noOfLanes) {
				case 0:
				{
					x = Random.Range(0,2)*4-2;
					break;
				}
				case 1:
				{
					x = Random.Range(-1,2)*4;
					break;
				}
				case 2:
				{
					x = Random.Range (-2,3)*2.5f;
					break;	
				}
				}
				Vector3 pos = new Vector3(x, 1,PlayerControll.currentWaypoint +distanceAhead );
				shieldTime = Time.timeSinceLevelLoad + shieldDutation;
				Transform newShield = Instantiate(shield,pos,Quaternion.identity) as Transform;
				newShield.GetComponent<powerUpsScript>().enabled = true;
			}
			if(turboTime < Time.timeSinceLevelLoad){
				int distanceAhead = Random.Range(1000,2000);
				float x = 0.0f;
				switch (noOfLanes) {
				case 0:
				{
					x = Random.Range(0,2)*4-2;
					break;
				}
				case 1:
				{
					x = Random.Range(-1,2)*4;
					break;
				}
				case 2:
				{
					x = Random.Range (-2,3)*2.5f;
					break;	
				}
				}
				Vector3 pos = new Vector3(x, 1,PlayerControll.currentWaypoint +distanceAhead );
				turboTime = Time.timeSinceLevelLoad + turboDutation;
				Transform newturbo = Instantiate(turbo,pos,Quaternion.identity) as Transform;
				newturbo.GetComponent<powerUpsScript>().enabled = true;
			}
			if(coinsTime < Time.timeSinceLevelLoad){
				int distanceAhead = Random.Range(1000,2000);
				float x = 0.0f;
				switch (noOfLanes) {
				case 0:
				{
					x = Random.Range(0,2)*4-2;
					break;
				}
				case 1:
				{
					x = Random.Range(-1,2)*4;
					break;
				}
				case 2:
				{
					x = Random.Range (-2,3)*2.5f;
					break;	
				}
				}
				Vector3 pos = new Vector3(x, 1,PlayerControll.currentWaypoint +distanceAhead );
				coinsTime = Time.timeSinceLevelLoad + coinsDutation;
				// Rolls 0 to 3 pick coins[0] and rolls 4 or 5 pick coins[1], so the first coin
				// prefab comes up two times in three; coins needs at least two entries.
				int type = Random.Range (0, 6);
				if(type < 4){
					type = 0;
				}
				else{
					type = 1;
				}
				Transform newCoins = Instantiate(coins[type],pos,Quaternion.identity) as Transform;
				newCoins.GetComponent<powerUpsScript>().enabled = true;
			}
			if(truckTime < Time.timeSinceLevelLoad){
				int distanceAhead = Random.Range(1000,2000);
				float x = 0.0f;
				switch (noOfLanes) {
				case 0:
				{
					x = Random.Range(0,2)*4-2;
					break;
				}
				case 1:
				{
					x = Random.Range(-1,2)*4;
					break;
				}
				case 2:
				{
					x = Random.Range (-2,3)*2.5f;
					break;	
				}
				}
				
				Vector3 pos = new Vector3(x, 1,PlayerControll.currentWaypoint+distanceAhead );
				turboTime = Time.timeSinceLevelLoad + turboDutation;
				// Always uses the first truckPower prefab, steered to the spawn x and given a
				// speed of 65 through its AlwaysForward component.
				Transform newcarObj = Instantiate(truckPower[0],pos,Quaternion.identity) as Transform;
				newcarObj.GetComponent<AlwaysForward>().targetx = x;
				newcarObj.GetComponent<AlwaysForward>().Speed = 65f;
				truckTime = Time.timeSinceLevelLoad + truckDuration;
			}
			// Bonus time also needs the TimeBeat preference to be 1; both mode buttons in
			// MenuController set it to 0 before loading a level.
			if(bonusTimeTime < Time.timeSinceLevelLoad && PlayerPrefs.GetInt("TimeBeat") == 1){
				int distanceAhead = Random.Range(1000,2000);
				float x = 0.0f;
				switch (noOfLanes) {
				case 0:
				{
					x = Random.Range(0,2)*4-2;
					break;
				}
				case 1:
				{
					x = Random.Range(-1,2)*4;
					break;
				}
				case 2:
				{
					x = Random.Range (-2,3)*2.5f;
					break;	
				}
				}
				Vector3 pos = new Vector3(x, 1,PlayerControll.currentWaypoint +distanceAhead );
				bonusTimeTime = Time.timeSinceLevelLoad + bonusTimeDuration;
				Instantiate(bonusTime,pos,Quaternion.identity);
			}
		}
	}
	IEnumerator waitTwoSec(){
		yield return new WaitForSeconds(2);
		// Reads the lane enum as an int: 0 is two lanes, 1 is three, 2 is four, matching the
		// switch cases in Update.
		noOfLanes = (int)transform.GetComponent<PlayerControll>().noOfLanes;
		StopCoroutine(waitTwoSec());
	}
}
