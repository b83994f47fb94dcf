using UnityEngine;

public class DontDestroy : MonoBehaviour {
	
	private bool  hasComed;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!hasComed){
			// Runs once, on the first frame after Start, so this persistent object exists before
			// scene 1 loads.
			Application.LoadLevel(1);
			hasComed=true;
		}
	}
}
