/*
 * Slides the menu camera sideways to follow the page a ScrollSnap shows, and enlarges the child
 * that matches that page.
 */
using UnityEngine;
using UnityEngine.UI.Extensions;
public class MainMenuCamera : MonoBehaviour {
	public GameObject scroller;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		switch (scroller.GetComponent<ScrollSnap>().CurrentPage()) {
		case 0:
			{
				// Lerp(target, current, 0.95) keeps 95% of the current x, closing 5% of the gap
				// each frame: moving from -303.5 toward -309.5, the first frame gives -303.8.
				// Pages outside 0 to 5 leave x unchanged.
				transform.position = new Vector3(Mathf.Lerp(-303.5f,transform.position.x,0.95f),transform.position.y,transform.position.z);
				break;
			}
		case 1:
			{
				transform.position = new Vector3(Mathf.Lerp(-309.5f,transform.position.x,0.95f),transform.position.y,transform.position.z);
				break;	
			}
		case 2:
			{
				transform.position = new Vector3(Mathf.Lerp(-317.5f,transform.position.x,0.95f),transform.position.y,transform.position.z);
				break;
			}
		case 3:
			{
				transform.position = new Vector3(Mathf.Lerp(-328.5f,transform.position.x,0.95f),transform.position.y,transform.position.z);
				break;
			}
		case 4:
			{
				transform.position = new Vector3(Mathf.Lerp(-339.5f,transform.position.x,0.95f),transform.position.y,transform.position.z);
				break;
			}
		case 5:
			{
				transform.position = new Vector3(Mathf.Lerp(-347.5f,transform.position.x,0.95f),transform.position.y,transform.position.z);
				break;
			}
		
		}
		// Only children 0 to 4 are scaled, so on page 5 all five stay at 0.8.
		for(int i=0; i<5; i++){
			if(i==scroller.GetComponent<ScrollSnap>().CurrentPage()){
				// The new scale is halfway from this object's own localScale to 1.2; with a scale
				// of 1 that gives 1.1.
				transform.GetChild(i).localScale = new Vector3(Mathf.Lerp(transform.localScale.x,1.2f,0.5f),Mathf.Lerp(transform.localScale.y,1.2f,0.5f),Mathf.Lerp(transform.localScale.z,1.2f,0.5f));	
			}
			else{
				transform.GetChild(i).localScale = new Vector3(0.8f,0.8f,0.8f);
			}
		}
	}
}
