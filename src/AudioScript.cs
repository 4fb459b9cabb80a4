using UnityEngine;

/// <summary>
/// The bus's engine sound: plays while this script is enabled.
/// </summary>
public class AudioScript : MonoBehaviour {
	void OnEnable () {
		GetComponent<AudioSource>().Play();
	}

	void OnDisable () {
		GetComponent<AudioSource>().Stop();
	}
}
