/*
 * Tilts the board, and records or replays a run of the level. In normal play the board follows the
 * accelerometer or a touch drag. Every 0.1 s of scaled time, a sample of each ball's position and
 * the board's rotation is added to an in-memory XML document. ValidataSave writes that document to
 * the level's Documents file only when it beats the stored one. In replay mode, chosen by the
 * OPENMOVIE preference, that file is read back and the balls and board are tweened through its
 * samples at the same step. DestroyBall nulls a removed ball so both loops skip it.
 */
using UnityEngine;
using System.Collections;
using System;

using System.Xml;

public class ScenesController : MonoBehaviour {
private GameObject TempVedio;
	public Camera  controlCamera;
	
	private XmlDocument xmldoc;
	
	private XmlNode  root;
	
	private GameObject[]  balls;
	
	private int ballNum;
	
	private Vector3 MouseStartPoint;
	private Vector3 MousePoint;
	private Vector3 MouseEndPoint;
	
	/// <summary>
	/// Half-widths, in world units, of the drag box around the drag start; a drag at the limit
	/// tilts the board 10 degrees.
	/// </summary>
	private float horOffset=20;
	private float valOffset=20;
	
	/// <summary>
	/// Seconds recorded so far. It grows by jianGe with each sample and recording stops at 180,
	/// which allows about 1800 samples.
	/// </summary>
	private float  times;
	
	/// <summary>
	/// Seconds between samples, used both when recording and as the length of each replay tween.
	/// </summary>
	private float  jianGe=0.1f;
	
	private string tempPath=string.Empty;
	private string documentPath=string.Empty;
	/// <summary>
	/// Replay data: one list of positions per ball index, and one board rotation per sample.
	/// </summary>
	private ArrayList[]  ballsPosition;
	private System.Collections.Generic.List<Vector3> ScenesRotation;
	
	private int flag=1;
	
	public static bool  isMovie=false;
	
	/// <summary>
	/// Copies both mode switches into statics that other scripts read; any non-zero preference
	/// turns a mode on.
	/// </summary>
	public void  Prepare(){
		
		if(PlayerPrefs.GetInt("OPENMOVIE",0)==0){
			isMovie=false;
		}else{
			isMovie=true;
		}
		
		if(PlayerPrefs.GetInt("USEGRAVITY",0)==0){
			zhongliControl=false;
		}else{
			zhongliControl=true;
		}
	}
	
	public static bool GetIsMovie(){
		return isMovie;
	}
	
	public static bool GetZhongLiControl(){
		return zhongliControl;
	}
	
	public static bool  zhongliControl=false;
	private bool  canControl=false;
	
	private int movieIndex;
	
	private float x;
	private float y;
	private float f;
	
	// Use this for initialization
	void Start () {
		
		// The time scale may still be 0 from the win, loss or pause panel that loaded this scene.
		Time.timeScale=1;
		
		Prepare();
		
		// Both files are named after the scene and sit directly in the persistent data folder, so
		// BLMain3 gives tmpBLMain3.xml and DocumentsBLMain3.xml.
		tempPath=Application.persistentDataPath+"/tmp"+Application.loadedLevelName+".xml";
		documentPath=Application.persistentDataPath+"/Documents"+Application.loadedLevelName+".xml";
		
		// A ball's index in this array is the number in its p element names, in both recording and
		// replay.
		balls=GameObject.FindGameObjectsWithTag("ball");
		
		ballNum=balls.Length;
		
		if(!isMovie){
			
			GameObject.Find("Vedio").active=false;
			xmldoc=new XmlDocument();
			
			XmlNode decNode=xmldoc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
			xmldoc.AppendChild(decNode);
			XmlElement elem = xmldoc.CreateElement(Application.loadedLevelName);
			
			
			xmldoc.AppendChild(elem);
			// Only the empty document is written to the temporary path; later samples stay in
			// memory until SaveNew writes them.
			xmldoc.Save(tempPath);
			
			root=xmldoc.SelectSingleNode(Application.loadedLevelName);
			
			InvokeRepeating("InsertXML",0,jianGe);
		}else {
			
			GameObject.Find("Vedio").active=true;
			xmldoc=new XmlDocument();
			xmldoc.XmlResolver=null;
			// Replay needs the saved file; Load throws if it is missing or malformed.
			xmldoc.Load(documentPath);
			
			XmlNode root=xmldoc.SelectSingleNode(Application.loadedLevelName);
			
			XmlNodeList samples = root.ChildNodes;
			
			ballsPosition=new ArrayList[ballNum];
			for(int i=0;i<ballNum;i++){
				ballsPosition[i]=new ArrayList();
			}
			ScenesRotation=new System.Collections.Generic.List<Vector3>();
			foreach (XmlNode sample in samples)
			{		
				
				// Each T sample holds one p element per live ball and one r element. The number
				// after p picks the ball's list, so p2 adds to ballsPosition[2].
				foreach (XmlNode node  in sample)
				{
					XmlElement xe = (XmlElement)node;
					
					if(xe.Name=="r"){
						ScenesRotation.Add(new Vector3(float.Parse(xe.GetAttribute("x")),float.Parse(xe.GetAttribute("y")),float.Parse(xe.GetAttribute("z"))));
					}else if(xe.Name[0]=='p'){
						
						int ballIndex=int.Parse(node.Name.Remove(0,1));
						Vector3 poss=new Vector3(float.Parse(xe.GetAttribute("x")),float.Parse(xe.GetAttribute("y")),float.Parse(xe.GetAttribute("z")));
						ballsPosition[ballIndex].Add(poss);
						
					}
		
				}
			}
			
			InvokeRepeating("theMovieInvoke",0,jianGe);
		}
		
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The accelerometer is used when the gravity preference is on, and touch otherwise; replay
		// mode ignores both.
		if(zhongliControl){
			
			
			if(!isMovie){
					// Each axis is clamped to ±0.5 and scaled by 20, so the board tilts at most 10
					// degrees. Lerp by deltaTime*10 eases it toward that target.
					float vertAccel = Mathf.Clamp(Input.acceleration.y,-0.5f,0.5f);
					float horAccel = Mathf.Clamp(Input.acceleration.x,-0.5f,0.5f);
		
					Quaternion rot = Quaternion.Euler(horAccel * 20, 0, vertAccel * 20);
					transform.rotation = Quaternion.Lerp(transform.rotation, rot,Time.deltaTime * 10f);
			}
		}else{
			TouchControlMethod();
		}
		
	}
	
	void TouchControlMethod(){
		
		if(!isMovie){
		
		flag=2;
		
		switch(flag){
			
			case 1:
				
				break;
				
			case 2:
			
				if(Input.GetMouseButtonDown(0)){
			
					canControl=true;
					
					// The next drag starts from the tilt the last one left: its offset is kept.
					MousePoint=controlCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
					MouseStartPoint=MousePoint-(MouseEndPoint-MouseStartPoint);
					MouseEndPoint=MousePoint;
		
				}else if(Input.GetMouseButton(0)){
			
					if(canControl){
						
						MousePoint=controlCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
						
						// The drag end is clamped to a 40 by 40 box around the start point, so the
						// offset stays within ±20 on each axis.
						MouseEndPoint=new Vector3(Mathf.Clamp(MousePoint.x,MouseStartPoint.x-horOffset,MouseStartPoint.x+horOffset),Mathf.Clamp(MousePoint.y,MouseStartPoint.y-valOffset,MouseStartPoint.y+valOffset),MousePoint.z);
						
					}
				}else if(Input.GetMouseButtonUp(0)){
					
					canControl=false;
					
					// On release the board keeps its tilt: the offset stays as the drag left it.
			
				}
			
				// Scales the offset to -0.5..0.5; for example, a drag of 10 units to the right
				// gives x = 0.25.
				x=(MouseEndPoint.x-MouseStartPoint.x)/(2*horOffset);
				y=(MouseEndPoint.y-MouseStartPoint.y)/(2*valOffset);
				
				break;
				
			case 3:
			
				if(Input.GetMouseButtonDown(0)){
			
					canControl=true;
					
					MouseStartPoint=controlCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
					MouseEndPoint=MouseStartPoint;
		
				}else if(Input.GetMouseButton(0)){
			
					
					if(canControl){
						
						MousePoint=controlCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
						
						MouseEndPoint=new Vector3(Mathf.Clamp(MousePoint.x,MouseStartPoint.x-horOffset,MouseStartPoint.x+horOffset),Mathf.Clamp(MousePoint.y,MouseStartPoint.y-valOffset,MouseStartPoint.y+valOffset),MousePoint.z);
						
					}
					
					
				}else if(Input.GetMouseButtonUp(0)){
					
					canControl=false;
					
					MouseStartPoint=MouseEndPoint;
			
				}
			
				x=(MouseEndPoint.x-MouseStartPoint.x)/(2*horOffset);
				y=(MouseEndPoint.y-MouseStartPoint.y)/(2*valOffset);
				
				break;
		}
			
			// Screen y becomes rotation about X, and negated screen x becomes rotation about Z, so
			// x = 0.25 gives -5 degrees. The board keeps easing toward this target every frame,
			// even with no touch.
			Quaternion rot = Quaternion.Euler(y * 20, 0, -x * 20);
			transform.rotation = Quaternion.Lerp(transform.rotation, rot,Time.deltaTime * 10f);
		}

	}
	

	/// <summary>
	/// Nulls only the first matching entry and leaves ballNum unchanged, so the other balls keep
	/// their indices for the p element names.
	/// </summary>
	public void DestroyBall(GameObject otherBall)
	{
		for(int i=0;i<ballNum;i++){
			if(balls[i]==otherBall){
				balls[i]=null;
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Advances one sample per call until the rotation list runs out. The last sample, written by
	/// SaveNew, has a rotation but no positions. On that step each ball's list is one entry short,
	/// and the ArrayList index exception is caught and ignored.
	/// </summary>
	private void theMovieInvoke(){
		
		if(movieIndex<ScenesRotation.Count){
			
			for(int i=0;i<ballNum;i++){
				
				if(balls[i]!=null){
					try{
						iTween.moveTo(balls[i],jianGe,0f,(Vector3)ballsPosition[i][movieIndex]);
					}catch(Exception){
					}
				}
			}
		
			iTween.rotateTo(gameObject,jianGe,0f,ScenesRotation[movieIndex]);
		
			movieIndex++;
		}
		
	}
	
	
	/// <summary>
	/// Adds one T sample with its time, each live ball's position rounded to four decimals, and the
	/// board's Euler angles. A ball destroyed earlier gets no more p elements, so its replay list
	/// ends sooner.
	/// </summary>
	private void InsertXML(){

		if(times<180){


		times+=jianGe;

		XmlElement sample = xmldoc.CreateElement("T");
		sample.SetAttribute("t",""+times);

		for(int i=0;i<ballNum;i++){
			if(balls[i]!=null){
				XmlElement position = xmldoc.CreateElement("p"+i);
		
				position.SetAttribute("x",""+Mathf.Round(balls[i].transform.position.x*10000)/10000);
				position.SetAttribute("y",""+Mathf.Round(balls[i].transform.position.y*10000)/10000);
				position.SetAttribute("z",""+Mathf.Round(balls[i].transform.position.z*10000)/10000);
				sample.AppendChild(position);
			
			}
		}
		
		XmlElement rotation = xmldoc.CreateElement("r");
		rotation.SetAttribute("x",""+(Mathf.Round(transform.eulerAngles.x*10000)/10000));
		rotation.SetAttribute("y",""+(Mathf.Round(transform.eulerAngles.y*10000)/10000));
		rotation.SetAttribute("z",""+(Mathf.Round(transform.eulerAngles.z*10000)/10000));
		sample.AppendChild(rotation);
		

		root.AppendChild(sample);
	}
		
}
	
	/// <summary>
	/// Called after a win in normal play, and only keeps the shortest run. It writes the current
	/// recording if it is shorter than the last sample time in the saved file. It also writes it if
	/// that file can't be loaded or read, because any exception leads to SaveNew.
	/// </summary>
	public void ValidataSave(){
		
		if(times<180){
			XmlDocument xmldoc4documents=new XmlDocument();
			xmldoc4documents.XmlResolver=null;
		
		
			try{
			
				xmldoc4documents.Load(documentPath);
				

				XmlNode root=xmldoc4documents.SelectSingleNode(Application.loadedLevelName);
			
				XmlNode  lastNode=root.LastChild;
				
				XmlElement  xne=(XmlElement)lastNode;
				
				float  savedTime=float.Parse(xne.GetAttribute("t"));
				
				if(times<savedTime){
					SaveNew();
				}
				
				
			}catch{
				SaveNew();
			}
		}
		
	}
	
	/// <summary>
	/// Adds a last sample one step later that holds only the board rotation, then writes the whole
	/// recording over the Documents file. That sample's t is what ValidataSave compares against
	/// next time.
	/// </summary>
	private void SaveNew(){
		
					if(times<180){
					
						times+=jianGe;
					
						XmlElement sample = xmldoc.CreateElement("T");
						sample.SetAttribute("t",""+times);
						
				
						XmlElement rotation = xmldoc.CreateElement("r");
						rotation.SetAttribute("x",""+(Mathf.Round(transform.eulerAngles.x*10000)/10000));
						rotation.SetAttribute("y",""+(Mathf.Round(transform.eulerAngles.y*10000)/10000));
						rotation.SetAttribute("z",""+(Mathf.Round(transform.eulerAngles.z*10000)/10000));
						sample.AppendChild(rotation);
						
			
						root.AppendChild(sample);

						xmldoc.Save(documentPath);
					}
		
	}
	
}
