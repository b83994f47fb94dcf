/*
 * Sets up the level buttons: clicks are routed to the levelSelect on "secondManager", and each
 * button shows its saved time. Every level after the first unsaved one is disabled.
 */
using UnityEngine;

public class GetItemAsMySceneItem : MonoBehaviour {
	levelSelect myLevelSelect;
	public UIButton[] levelButton;
	public GameObject duigou;
	void Awake () {
		// Swaps the prefab reference for a clone parked far off-screen.
		duigou=(GameObject)Instantiate(duigou);
		duigou.transform.position=new Vector3(10000,10000,10000);
		int i;
		//设置引用到我的方法对象
		myLevelSelect=GameObject.Find("secondManager").GetComponent<levelSelect>();
		for(i=0;i<levelButton.Length;i++)
		{
			levelButton[i].scriptWithMethodToInvoke=myLevelSelect;
		}
		
		bool willMakeActive=true;
		for(i=0;i<levelButton.Length;i++)
		{
			
			float temp=PlayerPrefs.GetFloat("Level"+(i+1),0);
			
			if(temp==0)
			{
				if(willMakeActive)
				{
					levelButton[i].Text="-- : --";
					willMakeActive=false;
				}
				else
				{
					levelButton[i].Text="-- : --";
					levelButton[i].controlIsEnabled=false;
				}
			}
			else
			{
				levelButton[i].Text=GetString(temp);
			}
		}
	}
	
	public string GetString(float time)
	{
		// The whole part is the first field and the fraction times 60 is the second, so 3.5 gives
		// "03 : 30".
		int intTime=(int)(time);
		float decimalTime=time-intTime;
		int second=(int)(60*decimalTime);
		return "" + ( intTime < 10 ? "0" : "" ) + intTime + " : " + (second < 10 ? "0" : "" ) + second;
	}
}
