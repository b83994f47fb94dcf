/*
 * Shows the level number by dropping the first six characters of the loaded scene name, so
 * BLMain12 shows 12.
 */
using UnityEngine;

public class ForLevelText : MonoBehaviour {

	private SpriteText  mySpriteText;
	// Use this for initialization
	void Start () {
		
		mySpriteText=GetComponent<SpriteText>();
		
		mySpriteText.Text=""+Application.loadedLevelName.Remove(0,6);
		
	}
}
