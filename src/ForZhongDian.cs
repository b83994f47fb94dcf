/*
 * Drives one pulsing size that all goal markers share, and on Awake instantiates the AllForMenu
 * resource.
 */
using UnityEngine;

public class ForZhongDian : MonoBehaviour {

	private int frame;
	
	private float size;

	private float minSize=0.2f;
	
	private float sizeRange=0.1f;
	
	public float GetSize(){
		return size;
	}
	
	void Awake(){
		Instantiate(Resources.Load("AllForMenu"));
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Time.timeScale!=0){
			frame++;
			// frame%200 runs from 0 to 199, so val falls from 1 to 0 and rises back every 200
			// frames, and size stays between 0.2 and 0.3. For example, frame 150 gives val 0.5 and
			// size 0.25. Counting stops while time is frozen.
			float  val=Mathf.Abs(frame%200-100)/100.0f;
			size=val*sizeRange+minSize;
		}
	}
}
