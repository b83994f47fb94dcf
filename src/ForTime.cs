/*
 * Counts play time for the current level and keeps the best time for each level in PlayerPrefs.
 * The level index is the scene name after its first six characters. Time grows by Time.deltaTime,
 * so it stops whenever timeScale is 0, as it is while paused and after a win or loss.
 */
using UnityEngine;

public class ForTime : MonoBehaviour {

	private SpriteText text;
	
	private float time;
	
	private int index;
	
	public float GetTime(){
		return time;
	}
	
	public int  GetIndex(){
		return index;
	}
	// Use this for initialization
	void Start () {
	
		text=gameObject.GetComponent<SpriteText>();
		
		index=int.Parse(Application.loadedLevelName.Remove(0,6));
		
	}
	
	// Update is called once per frame
	void Update () {
		
		time+=Time.deltaTime;
	}
	
	/// <summary>
	/// Shows whole seconds and sixtieths of a second, so 7.5 becomes 07 : 30.
	/// </summary>
	public void ShowTime(){
		
		int i_second=(int)(time);
		int i_ms=(int)(((time-i_second)*60));
		text.Text=""+(i_second<10?"0":"")+i_second+" : "+(i_ms<10?"0":"")+i_ms;
	}
	
	/// <summary>
	/// A stored 0 means there is no record yet, so the smaller of the stored and current times is
	/// kept. Outside replay mode it also asks ScenesController to save the recording.
	/// </summary>
	public void Save(){
		
		float beforeTime=PlayerPrefs.GetFloat("Level"+index,0);
		if(beforeTime!=0){
			
			if(beforeTime<time){
				
				PlayerPrefs.SetFloat("Level"+index,beforeTime);
			}else{
				PlayerPrefs.SetFloat("Level"+index,time);
			}
			
		}else{
			
			PlayerPrefs.SetFloat("Level"+index,time);
		}
		
		if(!ScenesController.GetIsMovie()){
			
			GameObject.Find("Scenes").GetComponent<ScenesController>().ValidataSave();
		}
	}
}
