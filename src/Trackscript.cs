using UnityEngine;

/// <summary>
/// A road piece counts as in use until it is 477 units behind the player, then it can be reused.
/// </summary>
public class Trackscript : MonoBehaviour {
	public bool isUsed;
	private Transform playerCar;
	// Use this for initialization
	void Start () {
		isUsed = false;
		playerCar = FindObjectOfType<PlayerControll>().transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.z < playerCar.position.z - 477){
			isUsed = false;
		}
	}
}
