using UnityEngine;

/// <summary>
/// Reads a sideways drag of the mouse or finger as a swipe.
/// </summary>
public class SwipeControls : MonoBehaviour {
	public enum Swipe{
		None, Left, Right
	}
	public float minSwipeLength = 50;
	private Vector3 firstPressPos;

	// A swipe is read when the press ends, if it moved more sideways than up or down.
	public Swipe getSwipeDirection () {
		if(Input.GetMouseButtonDown(0)){
			firstPressPos = Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0)){
			Vector3 swipe = Input.mousePosition - firstPressPos;
			if(Mathf.Abs(swipe.x) > Mathf.Abs(swipe.y) && Mathf.Abs(swipe.x) > minSwipeLength){
				return swipe.x > 0 ? Swipe.Right : Swipe.Left;
			}
		}
		return Swipe.None;
	}
}
