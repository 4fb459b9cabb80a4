/*
 * Sets up the road for the chosen lane layout, then recycles a pool of eight track pieces ahead of
 * the player. Start turns on as many SingleLineTraffic spawners as there are lanes and marks the
 * right-hand ones reversed for two-way play. It also swaps the road textures to match and creates
 * the pool at the origin. Each time this object's trigger touches a collider whose name contains
 * Track, a free piece from the pool moves to the next slot. Trackscript frees a piece again once
 * it is more than 477 units behind the player.
 */
using UnityEngine;

public class InstnatiatePath : MonoBehaviour {
	public GameObject[] tracks;
	private GameObject[] instantiatedTracks;
	private float distance;
	// Use this for initialization
	void Start () {
		instantiatedTracks = new GameObject[8];
		// Expects at least four SingleLineTraffic components on this object, indexed in the order
		// GetComponents returns them.
		SingleLineTraffic[] t = transform.GetComponents<SingleLineTraffic>();
		bool two = transform.GetComponent<PlayerControll>().twoWay;
		switch((int)transform.GetComponent<PlayerControll>().noOfLanes){
		case 0:
		{
			t[0].enabled=true;
			t[1].enabled=true;
			t[2].enabled=false;
			t[3].enabled=false;
			// For two-way roads the right-hand lanes are reversed: one of two, one of three, or
			// two of four.
			if(two){
				t[0].reverse = false;
				t[1].reverse = true;
				// Resources.Load returns the shared material asset, so setting its texture changes
				// every renderer that uses it; the texture name chosen depends on the lane count
				// and on two-way play.
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 2 t");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 2 t");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 2 t");
			}
			else{
				t[0].reverse = false;
				t[1].reverse = false;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 2");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 2");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 2");
			}
			break;
		}
		case 1:
		{
			t[0].enabled=true;
			t[1].enabled=true;
			t[2].enabled=true;
			t[3].enabled=false;
			if(two){
				t[0].reverse = false;
				t[1].reverse = false;
				t[2].reverse = true;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 3 t");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 3 t");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 3 t");
			}
			else{
				t[0].reverse = false;
				t[1].reverse = false;
				t[2].reverse = false;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 3");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 3");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 3");
			}
			break;
		}
		case 2:
		{
			t[0].enabled=true;
			t[1].enabled=true;
			t[2].enabled=true;
			t[3].enabled=true;
			if(two){
				t[0].reverse = false;
				t[1].reverse = false;
				t[2].reverse = true;
				t[3].reverse = true;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 4 t");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 4 t");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 4 t");
			}
			else{
				t[0].reverse = false;
				t[1].reverse = false;
				t[2].reverse = false;
				t[3].reverse = false;
				Resources.Load<Material>("Material/road cracked texture").mainTexture = Resources.Load<Texture>("RoadTexture/road cracked texture 4");
				Resources.Load<Material>("Material/road texture").mainTexture = Resources.Load<Texture>("RoadTexture/road texture 4");
				Resources.Load<Material>("Material/snow road texture").mainTexture = Resources.Load<Texture>("RoadTexture/snow road texture 4");
			}
			break;
		}
		}
		for(int i=0; i<8; i++){
			// i/2 gives 0,0,1,1,2,2,3,3, so each of the first four tracks prefabs gets two copies;
			// tracks needs at least four entries.
			instantiatedTracks[i] = (GameObject)Instantiate(tracks[i/2],Vector3.zero,Quaternion.identity);
		}
		// Z of the first recycled piece; each later piece goes 238.5 further, giving 715.5, 954,
		// 1192.5 and so on.
		distance = 715.5f;
	}

	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider other){
		if(other.name.Contains("Track")){
			int i = 0;
			// Retries random picks until it finds a piece whose Trackscript isUsed is false; that
			// flag clears only when Trackscript sees the piece more than 477 units, two spacings,
			// behind the player.
			do{
				i = Random.Range(0,8);
			}while(instantiatedTracks[i].GetComponent<Trackscript>().isUsed);
			instantiatedTracks[i].transform.position = new Vector3(0,0,distance);
			instantiatedTracks[i].GetComponent<Trackscript>().isUsed = true;
			distance += 238.5f;		
		}
	}
}
