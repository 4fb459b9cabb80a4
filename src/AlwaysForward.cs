using UnityEngine;

/// <summary>
/// Drives a traffic vehicle along its lane at Speed, toward the player when reverse.
/// </summary>
public class AlwaysForward : MonoBehaviour {
	public float targetx;
	public float Speed;
	public bool reverse;
	// Update is called once per frame
	void Update () {
		if(!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused){
			float z = transform.position.z + (reverse ? -Speed : Speed) * Time.deltaTime;
			transform.position = new Vector3(targetx, transform.position.y, z);
		}
	}
}
