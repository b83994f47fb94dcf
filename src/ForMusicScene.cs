/*
 * Starts the movie on Awake and keeps the screen from dimming. Sets the background music by the
 * SoundOn preference, where 0 plays and 1 pauses. Draws the loading picture over the whole screen
 * on every GUI pass.
 */
using UnityEngine;

public class ForMusicScene : MonoBehaviour {

	public FXSound fxSound;
	
	void Awake(){
		YeahYooControl.PlayMovie();
	}
	
	public  AudioSource BGSound;
	// Use this for initialization
	void Start () {
		iPhoneSettings.screenCanDarken=false;
		
		switch(PlayerPrefs.GetInt("SoundOn")){
		
		case 1:
			
			BGSound.Pause();
			break;
		case 0:
			BGSound.Play();
			break;
		}
	}
	
	void OnGUI()
	{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fxSound.pic_loading);
	}
}
