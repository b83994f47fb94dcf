/*
 * Runs the in-level menus: pause and resume, the lose check, and a confirm dialog that leads to
 * the menu, a retry or the next level. The toggle button's state name is "zanting" while playing
 * and "kaishi" while paused. Pausing freezes Time.timeScale and shows the pause panel. The order
 * field records which panel opened the "queren" dialog, so queren_shi and queren_fou know where to
 * go. The end flag is set on a win or a loss and blocks further toggling.
 */
using UnityEngine;

public class MenuConroller : MonoBehaviour {
	
	/// <summary>
	/// Values for order, telling which panel opened the confirm dialog.
	/// </summary>
	public const int ORDER_MENU=2;
	public const int ORDER_WIN_MENU=3;
	public const int ORDER_FAIL_MENU=4;
	
	private UIStateToggleBtn  PauseBtn;
	
	private int  i_ballNum;
	
	private FXSound fxSound;
	
	private int isSoundOn;
	
	private int  i_goalNum;
	
	public UIPanelManager myUIPanelManager;
	
	public UIStateToggleBtn myStateToggleBtn;
	
	public ForTime myForTime;
	
	private ScenesController myScenesController;
	
	private string  loadWhat=string.Empty;
	
	private bool  end=false;
	
	private int  order;
	
	
	/// <summary>
	/// Called when a ball leaves the board. Once fewer balls remain than goal markers the level
	/// can't be won, so it ends and locks pausing, and the fail panel appears half a second later.
	/// For example, with 3 balls and 3 goals, the first loss leaves 2 &lt; 3.
	/// </summary>
	public void BallNumJianJian(){
		
		i_ballNum--;
		
		if(i_ballNum<i_goalNum){
			
			end=true;
			PauseBtn.controlIsEnabled=false;
			
			if(isSoundOn==0){
				fxSound.PlaySound(4);
			}
			
			Invoke("DelayShiBai",0.5f);
		}
	}
	
	/// <summary>
	/// Time is frozen only here, after the delay, because Invoke runs on scaled time and would not
	/// fire at a timeScale of 0.
	/// </summary>
	public void DelayShiBai (){
		
		myUIPanelManager.BringIn("shibai");
		Time.timeScale=0;
	}
	
	public ScenesController GetScenesController(){
		return myScenesController;
	}
	
	/// <summary>
	/// The ball and goal counts are taken once, from every object tagged ball and from the number
	/// of children of GuoGuan. The first child of FXSOUND is hidden during play, and loadNewLevel
	/// shows it again.
	/// </summary>
	void Start () {
		
		
		GameObject.Find("FXSOUND").transform.GetChild(0).gameObject.active=false;
		
		PauseBtn=GameObject.Find("button").GetComponent<UIStateToggleBtn>();
		
		
		fxSound=GameObject.Find("FXSOUND").GetComponent<FXSound>();
		
		i_goalNum=GameObject.Find("GuoGuan").transform.childCount;
		
		i_ballNum=(GameObject.FindGameObjectsWithTag("ball")).Length;
		
		myScenesController=GameObject.Find("Scenes").GetComponent<ScenesController>();
		
		isSoundOn=PlayerPrefs.GetInt("SoundOn");

	}
	
	public void SetEnd(bool b){
		end=b;
	}
	
	/// <summary>
	/// Ignored after a win or a loss. Both the Escape key and app suspension come through here.
	/// </summary>
	public void  TogglePause()
	{
		
	
			
		if(end){
			return;
		}
		
			switch(myStateToggleBtn.StateName){
			
				case "zanting":
				
					myStateToggleBtn.SetToggleState("kaishi");
					
					myForTime.ShowTime();
					Time.timeScale=0;
					myUIPanelManager.BringIn("zanting");
					
				
					break;
				case "kaishi":
				
					myStateToggleBtn.SetToggleState("zanting");
					
					Time.timeScale=1;
					myUIPanelManager.Dismiss();
					break;
			}	
		
	}
	
	/// <summary>
	/// On suspension this pauses only a running game, so an already paused game stays paused.
	/// Returning to the app never unpauses.
	/// </summary>
	public void OnApplicationPause(bool b){

		if(b){
			if(myStateToggleBtn.StateName.Equals("zanting")){
				TogglePause();
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			TogglePause();
			
		}
	}
	
	/// <summary>
	/// Called by the toggle after it has switched, so the cases are the reverse of TogglePause.
	/// </summary>
	public void PauseButton(){
		switch(myStateToggleBtn.StateName){
		
			case "zanting":
				
				Time.timeScale=1;
				myUIPanelManager.Dismiss();
				break;
			case "kaishi":
				
				myForTime.ShowTime();
				Time.timeScale=0;
				myUIPanelManager.BringIn("zanting");
				break;
		}	
	}
	
	/// <summary>
	/// Resumes from the pause panel and puts the toggle back in its playing state, so the next
	/// toggle pauses again.
	/// </summary>
	public void zanting_jixu(){
		Time.timeScale=1;
		myUIPanelManager.Dismiss();
		myStateToggleBtn.SetToggleState("zanting");
	}
	
	public void zanting_chongxin(){
		
		loadWhat=Application.loadedLevelName;
		loadNewLevel();
	}
	
	/// <summary>
	/// ORDER_MENU makes a No answer return to the pause panel.
	/// </summary>
	public void zanting_candan(){
		
		order=ORDER_MENU;
		myUIPanelManager.Dismiss();
		myUIPanelManager.BringIn("queren");
	}
	
	/// <summary>
	/// Every order loads the Menu scene, and only the win order saves the time first. An order of
	/// 0, never set, does nothing.
	/// </summary>
	public void queren_shi(){
		switch(order){
			case ORDER_MENU:
				
				loadWhat="Menu";
				loadNewLevel();
				break;
			case ORDER_WIN_MENU:
			
				myForTime.Save();
				
				loadWhat="Menu";
				loadNewLevel();
				
				break;
			case ORDER_FAIL_MENU:
			
				loadWhat="Menu";
				loadNewLevel();
				break;
		}
	}
	
	
	/// <summary>
	/// Reopens the panel that asked, picking the win panel the same way as
	/// ForGuoGuan.DelayForShengLi.
	/// </summary>
	public void queren_fou(){
		switch(order){
			case ORDER_MENU:
				myUIPanelManager.Dismiss();
				myUIPanelManager.BringIn("zanting");
				break;
			case ORDER_WIN_MENU:
				myUIPanelManager.Dismiss();
				
				print("myForTime.GetIndex()"+myForTime.GetIndex());
				if(ScenesController.isMovie){
					if(myForTime.GetIndex()==60){
					
						myUIPanelManager.BringIn("PassAll__Vedio");
					}else{
						myUIPanelManager.BringIn("shengli_Vedio");
					}
				}else{
					
					
					if(myForTime.GetIndex()==60){
						print("PassAll");
						myUIPanelManager.BringIn("PassAll");
					}else{
						myUIPanelManager.BringIn("shengli");
					}
				}
				break;
			case ORDER_FAIL_MENU:
				myUIPanelManager.Dismiss();
				myUIPanelManager.BringIn("shibai");
				break;
		}
	}
	
	public void shengli_candan(){
		
		order=ORDER_WIN_MENU;
		myUIPanelManager.Dismiss();
		myUIPanelManager.BringIn("queren");
	}
	
	/// <summary>
	/// In normal play this saves the time and loads BLMain followed by the next index, except at
	/// level 60. In replay mode it loads the next level only if that level has a stored time, so
	/// index 5 needs a non-zero Level6.
	/// </summary>
	public void shengli_xiaYiGuan(){
		
		if(!ScenesController.GetIsMovie()){
			if(myForTime.GetIndex()!=60){
				
				myForTime.Save();
					
				loadWhat="BLMain"+(1+myForTime.GetIndex());
				loadNewLevel();
			}
		}else{
			if(PlayerPrefs.GetFloat("Level"+(1+myForTime.GetIndex()),0)!=0){
				
				loadWhat="BLMain"+(1+myForTime.GetIndex());
				loadNewLevel();
			}
		}
		
	}
	
	/// <summary>
	/// Hides the level camera and shows the FXSOUND child again, then loads the scene named in
	/// loadWhat.
	/// </summary>
	private void loadNewLevel(){
		
		
		myUIPanelManager.Dismiss();
		GameObject.Find("Camera").GetComponent<Camera>().gameObject.active=false;
		GameObject.Find("FXSOUND").transform.GetChild(0).gameObject.active=true;
		
		
		Application.LoadLevel(loadWhat);
	}
	
	/// <summary>
	/// Retrying after a loss reloads the current scene.
	/// </summary>
	public void shibai_chongxin(){
		
		loadWhat=Application.loadedLevelName;
		loadNewLevel();
	}
	
	public void shibai_candan(){
		
		order=ORDER_FAIL_MENU;
		myUIPanelManager.Dismiss();
		myUIPanelManager.BringIn("queren");
	}
	
	
}
