/*
 * Drives a level-select menu built from six numbered panels and a set of level objects. Each
 * lightControl method sends one panel to the origin and the other five to hidePos, disabling the
 * matching start button and enabling the rest. Each selectLevel method writes a zero-based index
 * into the ForEZMenu on the "!Manager" object and moves the duigou marker of the LevelPanel's
 * GetItemAsMySceneItem under the matching level object. None of these methods is called here, and
 * all of them rely on the references Awake looks up.
 */
using UnityEngine;

public class levelSelect : MonoBehaviour 
{

	public GameObject[] level;							//关卡编号
	public UIButton[] StartLight;						//开始按钮
	public GameObject[] levelPanel;						//显示关卡数编号面板
	/// <summary>
	/// Found by name in Awake; only used to reach its GetItemAsMySceneItem component.
	/// </summary>
	private GameObject mylevelPanel;
	private GetItemAsMySceneItem GetItemAsMySceneItem_script;
	private ForEZMenu myForEZMenu;
	/// <summary>
	/// Where panels that are not shown are sent: 200 units below the origin, set in Awake.
	/// </summary>
	private Vector3 hidePos;

	void Awake()
	{
		// Button 0 starts disabled, the same state lightControl1 leaves it in; StartLight must be
		// non-empty or this throws.
		StartLight[0].controlIsEnabled = false;
		hidePos = new Vector3(0f, -200f, 0f);
		// GameObject.Find returns null for a missing or inactive object and the GetComponent call
		// after it would then throw, so "LevelPanel" and "!Manager" must both be active when Awake
		// runs.
		mylevelPanel = GameObject.Find ("LevelPanel");
		GetItemAsMySceneItem_script = mylevelPanel.GetComponent<GetItemAsMySceneItem>();
		myForEZMenu = GameObject.Find ("!Manager").GetComponent<ForEZMenu>();
	}
	//点击开始按钮调用的方法
	void lightControl1()
	{

		// Walks exactly six entries, so StartLight and levelPanel need at least six elements each;
		// index 0 is the one shown.
		for(int i=0; i<6; i++){
			if(i==0){
				//开始按钮失效
				StartLight[i].controlIsEnabled = false;
				//编号界面1运动到指定位置
				iTween.moveTo(levelPanel[i], 0.5f, 0f, Vector3.zero);


			}else{
				//其它按钮有效
				StartLight[i].controlIsEnabled = true;
				//把编号关卡界面运动回指定位置
				iTween.moveTo(levelPanel[i], 0f, 0f, hidePos);
			}
		}
	}
	/// <summary>
	/// Same as lightControl1 but shows index 1: panel 1 goes to Vector3.zero and buttons 0 and 2 to
	/// 5 are enabled again.
	/// </summary>
	void lightControl2()
	{
		
		for(int i=0; i<6; i++){
			if(i==1){
				StartLight[i].controlIsEnabled = false;
				iTween.moveTo(levelPanel[i], 0.5f, 0f, Vector3.zero);
				
				
			}else{
				StartLight[i].controlIsEnabled = true;
				iTween.moveTo(levelPanel[i], 0f, 0f, hidePos);
			}
		}
	}
	/// <summary>
	/// Shows index 2; panels 0, 1 and 3 to 5 go to hidePos.
	/// </summary>
	void lightControl3()
	{
		
		for(int i=0; i<6; i++){
			if(i==2){
				StartLight[i].controlIsEnabled = false;
				iTween.moveTo(levelPanel[i], 0.5f, 0f, Vector3.zero);
				
			}else{
				StartLight[i].controlIsEnabled = true;
				iTween.moveTo(levelPanel[i], 0f, 0f, hidePos);
			}
		}
	}
	/// <summary>
	/// Shows index 3, enabling every other button so an earlier choice can be made again.
	/// </summary>
	void lightControl4()
	{
		
		for(int i=0; i<6; i++){
			if(i==3){
				StartLight[i].controlIsEnabled = false;
				iTween.moveTo(levelPanel[i], 0.5f, 0f, Vector3.zero);
				
			}else{
				StartLight[i].controlIsEnabled = true;
				iTween.moveTo(levelPanel[i], 0f, 0f, hidePos);
			}
		}
	}
	/// <summary>
	/// Shows index 4; calling it twice leaves the same state, since every panel and button is set
	/// on each pass.
	/// </summary>
	void lightControl5()
	{
		
		for(int i=0; i<6; i++){
			if(i==4){
				StartLight[i].controlIsEnabled = false;
				iTween.moveTo(levelPanel[i], 0.5f, 0f, Vector3.zero);
				
			}else{
				StartLight[i].controlIsEnabled = true;
				iTween.moveTo(levelPanel[i], 0f, 0f, hidePos);
			}
		}
	}
	/// <summary>
	/// Shows the last index, 5; any levelPanel entry past the sixth is never touched.
	/// </summary>
	void lightControl6()
	{
		
		for(int i=0; i<6; i++){
			if(i==5){
				StartLight[i].controlIsEnabled = false;
				iTween.moveTo(levelPanel[i], 0.5f, 0f, Vector3.zero);
				
			}else{
				StartLight[i].controlIsEnabled = true;
				iTween.moveTo(levelPanel[i], 0f, 0f, hidePos);
			}
		}
	}

	void selectLevel1()
	{
		// Levels are zero-based, so selectLevel1 writes 0 and reads level[0].
		myForEZMenu.selectedLevel = 0;
		// Setting parent keeps the marker's world position, so the next line must come after this
		// one to place it at (-1,1,1) in the new level's local space.
		GetItemAsMySceneItem_script.duigou.transform.parent = level[0].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 1; level needs at least 2 objects.
	/// </summary>
	void selectLevel2()
	{
		myForEZMenu.selectedLevel = 1;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[1].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 2; level[2] throws IndexOutOfRangeException if level has fewer than 3 entries.
	/// </summary>
	void selectLevel3()
	{
		myForEZMenu.selectedLevel = 2;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[2].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 3; the same single marker is moved, never copied.
	/// </summary>
	void selectLevel4()
	{
		myForEZMenu.selectedLevel = 3;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[3].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 4; the previously chosen level stops being the marker's parent.
	/// </summary>
	void selectLevel5()
	{
		myForEZMenu.selectedLevel = 4;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[4].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 5; needs six level entries.
	/// </summary>
	void selectLevel6()
	{
		myForEZMenu.selectedLevel = 5;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[5].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 6; selectedLevel is overwritten, not added to.
	/// </summary>
	void selectLevel7()
	{
		myForEZMenu.selectedLevel = 6;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[6].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 7; needs eight level entries.
	/// </summary>
	void selectLevel8()
	{
		myForEZMenu.selectedLevel = 7;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[7].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 8, parent level[8].
	/// </summary>
	void selectLevel9()
	{
		myForEZMenu.selectedLevel = 8;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[8].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 9; level needs 10 entries.
	/// </summary>
	void selectLevel10()
	{
		myForEZMenu.selectedLevel = 9;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[9].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 10; the marker follows level[10] if it moves later.
	/// </summary>
	void selectLevel11()
	{
		myForEZMenu.selectedLevel = 10;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[10].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 11; needs 12 entries.
	/// </summary>
	void selectLevel12()
	{
		myForEZMenu.selectedLevel = 11;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[11].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 12; the local offset is the same for every level.
	/// </summary>
	void selectLevel13()
	{
		myForEZMenu.selectedLevel = 12;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[12].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 13; needs 14 entries.
	/// </summary>
	void selectLevel14()
	{
		myForEZMenu.selectedLevel = 13;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[13].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 14, parent level[14].
	/// </summary>
	void selectLevel15()
	{
		myForEZMenu.selectedLevel = 14;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[14].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 15; needs 16 entries.
	/// </summary>
	void selectLevel16()
	{
		myForEZMenu.selectedLevel = 15;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[15].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 16; reselecting the same level just resets the offset.
	/// </summary>
	void selectLevel17()
	{
		myForEZMenu.selectedLevel = 16;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[16].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 17; needs 18 entries.
	/// </summary>
	void selectLevel18()
	{
		myForEZMenu.selectedLevel = 17;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[17].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 18, parent level[18].
	/// </summary>
	void selectLevel19()
	{
		myForEZMenu.selectedLevel = 18;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[18].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 19; needs 20 entries.
	/// </summary>
	void selectLevel20()
	{
		myForEZMenu.selectedLevel = 19;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[19].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 20; needs 21 entries.
	/// </summary>
	void selectLevel21()
	{
		myForEZMenu.selectedLevel = 20;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[20].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 21, parent level[21].
	/// </summary>
	void selectLevel22()
	{
		myForEZMenu.selectedLevel = 21;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[21].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 22; needs 23 entries.
	/// </summary>
	void selectLevel23()
	{
		myForEZMenu.selectedLevel = 22;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[22].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 23, parent level[23].
	/// </summary>
	void selectLevel24()
	{
		myForEZMenu.selectedLevel = 23;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[23].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 24; needs 25 entries.
	/// </summary>
	void selectLevel25()
	{
		myForEZMenu.selectedLevel = 24;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[24].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 25, parent level[25].
	/// </summary>
	void selectLevel26()
	{
		myForEZMenu.selectedLevel = 25;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[25].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 26; needs 27 entries.
	/// </summary>
	void selectLevel27()
	{
		myForEZMenu.selectedLevel = 26;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[26].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 27, parent level[27].
	/// </summary>
	void selectLevel28()
	{
		myForEZMenu.selectedLevel = 27;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[27].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 28; needs 29 entries.
	/// </summary>
	void selectLevel29()
	{
		myForEZMenu.selectedLevel = 28;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[28].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 29; level needs 30 entries.
	/// </summary>
	void selectLevel30()
	{
		myForEZMenu.selectedLevel = 29;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[29].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 30, parent level[30].
	/// </summary>
	void selectLevel31()
	{
		myForEZMenu.selectedLevel = 30;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[30].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 31; needs 32 entries.
	/// </summary>
	void selectLevel32()
	{
		myForEZMenu.selectedLevel = 31;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[31].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 32, parent level[32].
	/// </summary>
	void selectLevel33()
	{
		myForEZMenu.selectedLevel = 32;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[32].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 33; needs 34 entries.
	/// </summary>
	void selectLevel34()
	{
		myForEZMenu.selectedLevel = 33;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[33].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 34, parent level[34].
	/// </summary>
	void selectLevel35()
	{
		myForEZMenu.selectedLevel = 34;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[34].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 35; needs 36 entries.
	/// </summary>
	void selectLevel36()
	{
		myForEZMenu.selectedLevel = 35;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[35].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 36, parent level[36].
	/// </summary>
	void selectLevel37()
	{
		myForEZMenu.selectedLevel = 36;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[36].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 37; needs 38 entries.
	/// </summary>
	void selectLevel38()
	{
		myForEZMenu.selectedLevel = 37;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[37].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 38, parent level[38].
	/// </summary>
	void selectLevel39()
	{
		myForEZMenu.selectedLevel = 38;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[38].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 39; needs 40 entries.
	/// </summary>
	void selectLevel40()
	{
		myForEZMenu.selectedLevel = 39;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[39].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 40, parent level[40].
	/// </summary>
	void selectLevel41()
	{
		myForEZMenu.selectedLevel = 40;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[40].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 41; needs 42 entries.
	/// </summary>
	void selectLevel42()
	{
		myForEZMenu.selectedLevel = 41;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[41].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 42, parent level[42].
	/// </summary>
	void selectLevel43()
	{
		myForEZMenu.selectedLevel = 42;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[42].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 43; needs 44 entries.
	/// </summary>
	void selectLevel44()
	{
		myForEZMenu.selectedLevel = 43;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[43].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 44, parent level[44].
	/// </summary>
	void selectLevel45()
	{
		myForEZMenu.selectedLevel = 44;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[44].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 45; needs 46 entries.
	/// </summary>
	void selectLevel46()
	{
		myForEZMenu.selectedLevel = 45;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[45].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 46, parent level[46].
	/// </summary>
	void selectLevel47()
	{
		myForEZMenu.selectedLevel = 46;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[46].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 47; needs 48 entries.
	/// </summary>
	void selectLevel48()
	{
		myForEZMenu.selectedLevel = 47;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[47].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 48, parent level[48].
	/// </summary>
	void selectLevel49()
	{
		myForEZMenu.selectedLevel = 48;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[48].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 49; needs 50 entries.
	/// </summary>
	void selectLevel50()
	{
		myForEZMenu.selectedLevel = 49;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[49].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 50, parent level[50].
	/// </summary>
	void selectLevel51()
	{
		myForEZMenu.selectedLevel = 50;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[50].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 51; needs 52 entries.
	/// </summary>
	void selectLevel52()
	{
		myForEZMenu.selectedLevel = 51;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[51].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 52, parent level[52].
	/// </summary>
	void selectLevel53()
	{
		myForEZMenu.selectedLevel = 52;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[52].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 53; needs 54 entries.
	/// </summary>
	void selectLevel54()
	{
		myForEZMenu.selectedLevel = 53;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[53].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 54, parent level[54].
	/// </summary>
	void selectLevel55()
	{
		myForEZMenu.selectedLevel = 54;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[54].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 55; needs 56 entries.
	/// </summary>
	void selectLevel56()
	{
		myForEZMenu.selectedLevel = 55;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[55].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 56, parent level[56].
	/// </summary>
	void selectLevel57()
	{
		myForEZMenu.selectedLevel = 56;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[56].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 57; needs 58 entries.
	/// </summary>
	void selectLevel58()
	{
		myForEZMenu.selectedLevel = 57;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[57].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Writes 58, parent level[58].
	/// </summary>
	void selectLevel59()
	{
		myForEZMenu.selectedLevel = 58;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[58].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
	/// <summary>
	/// Highest index used here, 59, so level needs at least 60 objects for every selectLevel method
	/// to work.
	/// </summary>
	void selectLevel60()
	{
		myForEZMenu.selectedLevel = 59;
		GetItemAsMySceneItem_script.duigou.transform.parent = level[59].transform;
		GetItemAsMySceneItem_script.duigou.transform.localPosition= new Vector3(-1,1,1);
	}
}
