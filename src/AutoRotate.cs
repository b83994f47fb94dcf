using UnityEngine;

public class AutoRotate : MonoBehaviour {

	private float rotateSpeed=30;
	
	// Update is called once per frame
	void Update () {
		
		// At 30 degrees per second around Y, one full turn takes 12 seconds whatever the frame
		// rate.
		transform.Rotate(new Vector3(0,rotateSpeed*Time.deltaTime,0));
	}
}
