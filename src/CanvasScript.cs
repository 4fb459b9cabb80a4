using UnityEngine;

/// <summary>
/// The map panel: child i is the lock over map i+2, shown while that map is locked.
/// </summary>
public class CanvasScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		updateCanvas ();
	}

	public void updateCanvas(){
		for (int i = 0; i < 3; i++) {
			transform.GetChild (i).gameObject.SetActive (PlayerPrefs.GetInt ("UnlockScene" + (i + 2)) == 0);
		}
	}
}
