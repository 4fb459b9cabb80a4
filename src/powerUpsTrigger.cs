using UnityEngine;

/// <summary>
/// Counts the coins picked up in this run.
/// </summary>
public class powerUpsTrigger : MonoBehaviour {
	public static int coinsInc;
	// Use this for initialization
	void Start () {
		coinsInc = 0;
	}
}
