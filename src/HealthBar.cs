/*
 * Holds only a static health count, shared by every instance.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {
	public static int Health;
}
