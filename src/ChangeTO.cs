using UnityEngine;

public class ChangeTO : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Centres a full-screen inset on the texture's anchor, so the image covers the screen at
		// any resolution.
		GetComponent<GUITexture>().pixelInset=new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
