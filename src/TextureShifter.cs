using UnityEngine;
using SBS.Math;

/// <summary>
/// Sets the material's texture offset from the time played along shift, on each axis that has a
/// positive texture scale.
/// </summary>
public class TextureShifter : MonoBehaviour {
	public int materialIndex = 0;
	public bool smooth = true;
	public float dt = 1;
	public Vector2 shift = new Vector2(1,0);

	protected Material materialToShift;
	void Start () {
		materialToShift = gameObject.GetComponent<Renderer>().materials[materialIndex];
	}
 void Update () {
  	Vector2 offset = Vector2.zero;
		Vector2 scale = materialToShift.mainTextureScale;
		if(smooth)
  		offset = (shift * (Time.time / dt) );
		else
		{
			// When smooth is off the step is floored to whole units, so Frac of it is 0 for
			// integer shift values.
			int s = Mathf.FloorToInt((Time.time / dt));
	  		offset = shift * s;
		}
		materialToShift.mainTextureOffset = new Vector2(
			scale.x>0 ? SBSMath.Frac(offset.x) : 0 ,
			scale.y>0 ? SBSMath.Frac(offset.y) : 0);
  			
  }
    			
}
