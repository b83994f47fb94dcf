/*
 * Drives the main menu. retrunPos records which panel is showing, so Escape in Update can dismiss
 * it and bring back the one before. The public handlers are reached from UIButtons, some of them
 * wired through SetDelegate; they set retrunPos, play the click sound and switch panels or help
 * pages. The help screen slides HelpLogo with iTween and counts pages with NextTime and LastTime.
 * Picking a level mode writes PlayerPrefs flags and sets willLoad, which OnGUI acts on by loading
 * the scene for selectedLevel.
 */
using UnityEngine;

public class ForEZMenu : MonoBehaviour {
	public const int POS_MAINMENU=1;
	public const int POS_HELP=2;
	public const int POS_START=3;
	public const int POS_EXIT=4;
	public const int POS_ABOUT=5;
	public const int POS_MODE=6;
	public UIButton[] light;
	UIPanelManager myUIPanelManager;
	public UIStateToggleBtn myUIStateToggleBtn;
	public GameObject HelpLogo,NextButton,LastButton;
	public GameObject[] helpLogo;
	public int  NextTime=2,LastTime=0;
	/// <summary>
	/// Holds one of the POS_ values; Update's Escape switch reads it to pick the panel to go back
	/// to, so handlers that change the showing panel set it.
	/// </summary>
	int retrunPos=POS_MAINMENU;
	/// <summary>
	/// False until the first Update, which brings in the "Menu" panel once.
	/// </summary>
	bool hasComed;
	FXSound fxSound;
	/// <summary>
	/// -1 means no level is picked, and Start_luxiang and Start_kaishiyouxi then do nothing; the
	/// value is 0-based, so 0 loads "BLMain1".
	/// </summary>
	public int selectedLevel=-1;
	
	void Start () {	
		// Time.timeScale is static and carries over between scenes, so it is reset to normal speed
		// here.
		Time.timeScale=1;
		GameObject.Find("FXSOUND").transform.GetChild(0).gameObject.active=false;
		myUIPanelManager=GameObject.Find("Panel").GetComponent<UIPanelManager>();
		MusicControl();
	}
	
	void Update () {
		if(!hasComed)
		{
			GameObject.Find("Panel").GetComponent<UIPanelManager>().BringIn("Menu");
			hasComed=true;
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Each case dismisses the current panel and brings in its parent; on the main menu
			// Escape instead opens "RealQuit", and on that panel it returns to "Menu".
			switch(retrunPos)
			{
			case POS_EXIT:
				retrunPos=POS_MAINMENU;
				myUIPanelManager.Dismiss(UIPanelManager.MENU_DIRECTION.Forwards);
				myUIPanelManager.BringIn("Menu",UIPanelManager.MENU_DIRECTION.Backwards);
				break;
			case POS_MAINMENU:
				// Menu_Exit sets POS_EXIT again and wires the RealQuit buttons to this script, so
				// the confirm buttons call back here.
				retrunPos=POS_EXIT;
				myUIPanelManager.Dismiss(UIPanelManager.MENU_DIRECTION.Forwards);
				myUIPanelManager.BringIn("RealQuit",UIPanelManager.MENU_DIRECTION.Forwards);
				Menu_Exit();
				break;
			case POS_HELP:
				retrunPos=POS_MAINMENU;
				// Same cleanup as Help_Retrun: hide pages 1 and 2 and slide HelpLogo to x=-400.
				helpLogo[1].SetActiveRecursively(false);
				helpLogo[2].SetActiveRecursively(false);
				iTween.MoveTo(HelpLogo,iTween.Hash("x",-400,"time",0.5f,"delay",0,"easetype","linear"));
				myUIPanelManager.Dismiss(UIPanelManager.MENU_DIRECTION.Forwards);
				myUIPanelManager.BringIn("Menu",UIPanelManager.MENU_DIRECTION.Backwards);
				break;
			case POS_START:
				retrunPos=POS_MAINMENU;
				myUIPanelManager.Dismiss(UIPanelManager.MENU_DIRECTION.Forwards);
				myUIPanelManager.BringIn("Menu",UIPanelManager.MENU_DIRECTION.Backwards);
				break;
			case POS_ABOUT:
				retrunPos=POS_MAINMENU;
				myUIPanelManager.Dismiss(UIPanelManager.MENU_DIRECTION.Forwards);
				myUIPanelManager.BringIn("Menu",UIPanelManager.MENU_DIRECTION.Backwards);
				break;
			case POS_MODE:
				// The mode panel sits under "Start", so going back returns there rather than to
				// the main menu.
				retrunPos=POS_START;
				myUIPanelManager.Dismiss(UIPanelManager.MENU_DIRECTION.Forwards);
				myUIPanelManager.BringIn("Start",UIPanelManager.MENU_DIRECTION.Backwards);
				break;
			}
		}
	}
	
	public void ButtonSound()
	{
		// The click is skipped when the sound toggle reads "Off"; fxSound is looked up once and
		// cached.
		if(myUIStateToggleBtn.StateName=="Off")
			return;
		if(fxSound==null)
		{
			fxSound=GameObject.Find("FXSOUND").GetComponent<FXSound>();
		}
		fxSound.PlaySound(1);
	}
	
	/// <summary>
	/// Resets paging to the first of three pages: NextTime counts pages ahead (2) and LastTime
	/// pages behind (0), so only Next shows.
	/// </summary>
	public void Menu_BangZhu()
	{
		LastButton.gameObject.active=false;
		NextButton.gameObject.active=true;
		NextTime=2;
		LastTime=0;
		retrunPos=POS_HELP;
		ButtonSound();
	}
	
	/// <summary>
	/// NextTime 2→1 shows Last, activates page 1 and slides to x=-320; 1→0 hides Next, activates
	/// page 2 and slides to x=-640.
	/// </summary>
	public void Help_Next()
	{
		ButtonSound();
		NextTime--;
		LastTime++;
		switch(NextTime)
		{
		case 1:
			LastButton.gameObject.active=true;
			helpLogo[1].SetActiveRecursively(true);
			iTween.MoveTo(HelpLogo,iTween.Hash("x",-320,"time",0.5f,"delay",0,"easetype","linear"));
			break;
		case 0:
			NextButton.gameObject.active=false;
			iTween.MoveTo(HelpLogo,iTween.Hash("x",-640,"time",0.5f,"delay",0,"easetype","linear"));
			helpLogo[2].SetActiveRecursively(true);
			break;
		}
	}
	
	/// <summary>
	/// LastTime 2→1 slides back to x=-320 and shows Next; 1→0 slides to x=0 and hides Last. Pages
	/// stay active until Help_Retrun or Escape.
	/// </summary>
	public void Help_Last()
	{
		ButtonSound();
		NextTime++;
		LastTime--;
		switch(LastTime)
		{
		case 1:
			iTween.MoveTo(HelpLogo,iTween.Hash("x",-320,"time",0.5f,"delay",0,"easetype","linear"));
			NextButton.gameObject.active=true;
			break;
		case 0:
			iTween.MoveTo(HelpLogo,iTween.Hash("x",0,"time",0.5f,"delay",0,"easetype","linear"));
			LastButton.gameObject.active=false;
			break;
		}
	}	
	
	public void Help_Retrun()
	{
		helpLogo[1].SetActiveRecursively(false);
		helpLogo[2].SetActiveRecursively(false);
		iTween.MoveTo(HelpLogo,iTween.Hash("x",-400,"time",0.5f,"delay",0,"easetype","linear"));
		retrunPos=POS_MAINMENU;
		ButtonSound();
	}
	
	/// <summary>
	/// GameObject.Find only finds active objects, so "RealQuit" has to be active when this runs.
	/// </summary>
	public void Menu_Exit()
	{
		retrunPos=POS_EXIT;
		ButtonSound();
		SetDelegate(GameObject.Find("RealQuit").GetComponentsInChildren<UIButton>());
	}

	public void RealQuit_shi()
	{
		ButtonSound();
		Application.Quit();
	}
	
	public void RealQuit_fou()
	{
		retrunPos=POS_MAINMENU;
		ButtonSound();
	}
	
	public void Menu_About()
	{
		retrunPos=POS_ABOUT;
		ButtonSound();
	}
	
	public void About_Retrun()
	{
		retrunPos=POS_MAINMENU;
		ButtonSound();
	}

	public void Menu_Start()
	{
		retrunPos=POS_START;
		ButtonSound();
	}

	public void Start_fanhui()
	{
		retrunPos=POS_MAINMENU;
		ButtonSound();
	}

	public void Start_luxiang()
	{
		ButtonSound();
		// Needs a picked level with a nonzero value saved under "Level"+(selectedLevel+1), e.g.
		// "Level3" for selectedLevel 2.
		if(selectedLevel!=-1&&PlayerPrefs.GetFloat("Level"+(selectedLevel+1),0)!=0)
		{
			PlayerPrefs.SetInt("OPENMOVIE",1);
			PlayerPrefs.SetInt("USEGRAVITY",1);
			willLoad=true;
		}
	}
	
	public void Start_kaishiyouxi()
	{
		ButtonSound();
		if(selectedLevel!=-1)
		{
			retrunPos=POS_MODE;
			SetDelegate(GameObject.Find("FangShi").GetComponentsInChildren<UIButton>());
			myUIPanelManager.Dismiss(UIPanelManager.MENU_DIRECTION.Forwards);
			myUIPanelManager.BringIn("FangShi",UIPanelManager.MENU_DIRECTION.Forwards);
		}
	}
	
	public bool willLoad=false;
	
	/// <summary>
	/// FangShi_zhongLi differs only in setting USEGRAVITY to 1.
	/// </summary>
	public void FangShi_yaoGan()
	{		
		ButtonSound();
		PlayerPrefs.SetInt("OPENMOVIE",0);
		PlayerPrefs.SetInt("USEGRAVITY",0);
		willLoad=true;
	}
	
	public void FangShi_zhongLi()
	{
		ButtonSound();
		PlayerPrefs.SetInt("OPENMOVIE",0);
		PlayerPrefs.SetInt("USEGRAVITY",1);
		willLoad=true;
	}
	
	public void FangShi_shi()
	{
		retrunPos=POS_START;
		ButtonSound();
	}
	
	void OnGUI()
	{
		if(willLoad)
		{
			if(fxSound==null)
			{
			fxSound=GameObject.Find("FXSOUND").GetComponent<FXSound>();
			}
			// The loading picture covers the whole screen until LoadLevel replaces the scene.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fxSound.pic_loading);
			Application.LoadLevel("BLMain"+(selectedLevel+1));
		}
	}
	
	public void SetDelegate(UIButton[] buttons)
	{
		foreach(UIButton uiButton in buttons)
		{
			uiButton.scriptWithMethodToInvoke=this;
		}
	}
	
	public void Menu_YinYue()
	{
		if(fxSound==null)
		{
			fxSound=GameObject.Find("FXSOUND").GetComponent<FXSound>();
		}
		// "SoundOn" is saved opposite to its name: 0 when the toggle reads "On", 1 when it reads
		// "Off".
		switch(myUIStateToggleBtn.StateName)
		{
		case "On":
			fxSound.SetEnableSound(true);
			PlayerPrefs.SetInt("SoundOn",0);
			break;
		case "Off":
			fxSound.SetEnableSound(false);
			PlayerPrefs.SetInt("SoundOn",1);
			break;
		}
	}
	
	public void MusicControl()
	{
		if(fxSound==null)
		{
			fxSound=GameObject.Find("FXSOUND").GetComponent<FXSound>();
		}
		// GetInt returns 0 for a missing key, so on a first run the toggle keeps its scene state.
		if(PlayerPrefs.GetInt("SoundOn")==1)
		{
			myUIStateToggleBtn.SetToggleState(1);
		}
	}
}
