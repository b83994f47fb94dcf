using UnityEngine;

public class AgainForTime : MonoBehaviour {

	public ForTime myForTime;
	
	private SpriteText mySpriteText;
	// Use this for initialization
	void Start () {
		
		mySpriteText=GetComponent<SpriteText>();
	}
	
	// Update is called once per frame
	void Update () {
		
		int i_second=(int)(myForTime.GetTime());
		// The fraction of a second is scaled by 60, so the second field runs 0 to 59. For example,
		// 3.5 s shows as "03 : 30".
		int i_ms=(int)(((myForTime.GetTime()-i_second)*60));
		mySpriteText.Text=""+(i_second<10?"0":"")+i_second+" : "+(i_ms<10?"0":"")+i_ms;
	}
}
