using UnityEngine;

/// <summary>
/// A pickup: the bus collects it on touch, and a coin adds one to the run's coins.
/// </summary>
public class powerUpsScript : MonoBehaviour {
	void OnTriggerEnter(Collider other){
		if(other.GetComponent<powerUpsTrigger>() != null){
			if(name.Contains("Coin")){
				powerUpsTrigger.coinsInc++;
			}
			Destroy(gameObject);
		}
	}
}
