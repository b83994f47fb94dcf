/*
 * Eases the object's tilt toward the accelerometer reading, clamped to ±0.5, which gives at most
 * ±10 degrees.
 */
using UnityEngine;

public class MenuModelRotate : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		
		float vertAccel=Mathf.Clamp(Input.acceleration.y,-0.5f , 0.5f);
		float horAccel=Mathf.Clamp(Input.acceleration.x,-0.5f,0.5f);
		Quaternion to=Quaternion.Euler(horAccel*20,0,vertAccel*20);
		transform.rotation=Quaternion.Lerp(transform.rotation,to,Time.deltaTime*10);
	}
}
