/*
 * Holds the background music source and the sound effects, and survives scene loads.
 * SetEnableSound plays or pauses the background track, and its flag also gates PlaySound.
 * OnApplicationPause pauses the track when the app is suspended, and resumes it on return only if
 * sound is enabled.
 */
using UnityEngine;

public class FXSound : MonoBehaviour {

	public AudioSource BGSound;
	
	public Texture2D pic_loading;
	
	private bool enableSound=true;
	public void SetEnableSound(bool b) {
		
		enableSound=b;
		
		if(b){
			if(!BGSound.isPlaying){
				BGSound.Play();
			}
		}else{
			
			if(BGSound.isPlaying){
				BGSound.Pause();
			}
		}
	}
	
	public bool GetEnableSound(){
		return enableSound;
	}
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
	}
	
	
	private AudioClip sound_1;
	private AudioClip sound_2;
	private AudioClip sound_3;
	private AudioClip sound_4;
	
	/// <summary>
	/// Numbers 1 to 4 each pick a clip that is loaded from Resources on first use and then cached
	/// in its field; any other number plays nothing.
	/// </summary>
	public void PlaySound(int i){
		
		if(!enableSound){
			return;
		}
		
		switch(i)
		{
			case 1:
			{
				if(sound_1==null){
					sound_1=(AudioClip)Resources.Load("buttonSound");
				}
				audio.PlayOneShot(sound_1);
			}
				break;
				
				
			case 2:
			{
				if(sound_2==null){
					sound_2=(AudioClip)Resources.Load("zhuangMoTou");
				}
				audio.PlayOneShot(sound_2);
			}
				break;
				
			case 3:
			{
				if(sound_3==null){
					sound_3=(AudioClip)Resources.Load("bonus!");
				}
				audio.PlayOneShot(sound_3);
			}
				break;
				
				
			case 4:
			{
				if(sound_4==null){
					sound_4=(AudioClip)Resources.Load("loose_level");
				}
				audio.PlayOneShot(sound_4);
			}
				break;
			
		}
	}
	
	
	public void  OnApplicationPause (bool b)
	{
	
		if(b){
			if(BGSound.isPlaying){
				BGSound.Pause();
			}
		}else{
			
			if(enableSound){
				
				if(!BGSound.isPlaying){
					BGSound.Play();
				}
			}
		
		}
	}
}
