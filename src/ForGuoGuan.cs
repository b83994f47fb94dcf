/*
 * Coordinates the goal markers under this object. Each marker reports a touching ball through
 * ChildApplyForBall. A ball can be owned by only one marker, and once every marker owns a ball the
 * level is won. The win plays the bonus sound when the SoundOn preference is 0, ends the level and
 * locks pausing. Half a second later it freezes time and shows a win panel chosen by replay mode
 * and level index.
 */
using UnityEngine;
using System.Collections;

public class ForGuoGuan : MonoBehaviour {

	public ForTime myForTime;
	
	private UIStateToggleBtn  PauseBtn;
	
	private ForZhongDianItem[] myForZhongDianItems;
	
	private UIPanelManager myUIPanelManager;
	
	private int isSoundOn;
	private FXSound fxSound;
	// Use this for initialization
	void Start () {
		
		myForTime=GameObject.FindGameObjectWithTag("MyForTime").GetComponent<ForTime>();

		fxSound=GameObject.Find("FXSOUND").GetComponent<FXSound>();
		PauseBtn=GameObject.Find("button").GetComponent<UIStateToggleBtn>();
		myForZhongDianItems=GetComponentsInChildren<ForZhongDianItem>();
		
		 isSoundOn=PlayerPrefs.GetInt("SoundOn");
		
	}
	private bool  hasComed=false;
	/// <summary>
	/// The caller is removed from a copy of the marker list, so only other markers are checked for
	/// the ball. If the ball is free, it replaces whatever the caller owned, and then every marker
	/// is checked for a ball.
	/// </summary>
	public void ChildApplyForBall(ForZhongDianItem mySelf,GameObject ball){
		
		System.Collections.ArrayList  all=new System.Collections.ArrayList(myForZhongDianItems);
		all.Remove(mySelf);
		
		foreach(ForZhongDianItem each in all){
			if(each.GetOwnedBall()==ball){
				return;
			}
		}
		
		mySelf.SetOwnedBall(ball);
		
		bool  b=true;
		foreach(ForZhongDianItem each in myForZhongDianItems){
			
			if(each.GetOwnedBall()==null){
				b=false;
			}
		}
		
		if(b){
			
			if(isSoundOn==0){
				fxSound.PlaySound(3);
			}
			
			// The delay lets the bonus sound start before the timescale freezes. SetEnd and the
			// disabled pause button block pausing, so the win panel cannot be dismissed by pausing.
			PauseBtn.controlIsEnabled=false;
			Invoke("DelayForShengLi",0.5f);	
			GameObject.Find("MenuConroller").GetComponent<MenuConroller>().SetEnd(true);
			
			
		}
	}
	
	
	/// <summary>
	/// Level index 60 gets the all-levels-passed panel instead of the single-level win panel, and
	/// the _Vedio variants are used in replay mode. The panel manager is set on the first Update,
	/// which has run by the time this 0.5 s Invoke fires.
	/// </summary>
	public void DelayForShengLi(){
		
		Time.timeScale=0;
		int i=myForTime.GetIndex();
		if(ScenesController.isMovie){
			if(i==60){
				myUIPanelManager.BringIn("PassAll__Vedio");
			}else{
				myUIPanelManager.BringIn("shengli_Vedio");
			}
		}else{
			if(i==60){
				myUIPanelManager.BringIn("PassAll");
			}else{
				myUIPanelManager.BringIn("shengli");
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// The panel manager is looked up only once, on the first frame.
		if(!hasComed){
			myUIPanelManager=GameObject.Find("panel").GetComponent<UIPanelManager>();
			hasComed=true;
		}
	}
}
