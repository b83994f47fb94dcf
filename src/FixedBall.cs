/*
 * Keeps a ball from floating above the ground object. Each frame it casts a ray along the ground's
 * down direction. If the ray hits the ground farther away than half the ball's height plus a 0.1
 * tolerance, the ball is pulled down to that distance.
 */
using UnityEngine;

public class FixedBall : MonoBehaviour {

	private GameObject daDi;
	
	private float radius;
	
	private Vector3 lastPos;
	
	private Vector3 speed;
	
	private float wuCha=0.1f;
	
	private static Transform myScenes=null;
	// Use this for initialization
	void Start () {
		
		if(myScenes==null){
			myScenes=GameObject.Find("Scenes").transform;
		}
		
		daDi=GameObject.Find("DaDi");
		
		
		radius=transform.localScale.y/2;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Ray ray=new Ray(transform.position,-daDi.transform.up);
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit)){
		
			if(hit.transform.name.Equals("DaDi")){
			
				if(hit.distance>radius+wuCha){
					transform.position=hit.point+daDi.transform.up*(radius+wuCha);
				}
			}
		}
	}
}
