using UnityEngine;

/// <summary>
/// Holds the run's state flags; a hit with a traffic vehicle fails the run.
/// </summary>
public class gamemanager : MonoBehaviour {
	public static bool gamefailed;
	public static bool gamefinished;
	public static bool gamepaused;
	public static bool isswipe;
	// Statics keep their values across a level load, so each level starts with the run's flags cleared.
	void Awake () {
		gamefailed = false;
		gamefinished = false;
		gamepaused = false;
	}

	void OnTriggerEnter(Collider other){
		if(other.GetComponent<AlwaysForward>() != null){
			gamefailed = true;
		}
	}
}
