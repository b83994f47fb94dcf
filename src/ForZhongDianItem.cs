/*
 * A goal marker that spins and takes the shared pulse size every frame. It forwards a touching
 * ball to the ForGuoGuan on its parent, which decides whether this marker may own that ball. Start
 * needs an object named !Manager with a ForZhongDian and a parent with a ForGuoGuan.
 */
using UnityEngine;

public class ForZhongDianItem : MonoBehaviour {

	private ForZhongDian  myForZhongDian;
	
	private ForGuoGuan  myForGuoGuan;
	public GameObject  ownedBall;
	
	public void SetOwnedBall(GameObject ownedBall){
		this.ownedBall=ownedBall;
	}
	
	public GameObject GetOwnedBall(){
		return ownedBall;
	}
	
	 public void ChildApplyForBall(GameObject ball){
		myForGuoGuan.ChildApplyForBall(this,ball);
	}
	
	void Start () {
		
		myForZhongDian=GameObject.Find("!Manager").GetComponent<ForZhongDian>();
		
		myForGuoGuan=transform.parent.GetComponent<ForGuoGuan>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate(new Vector3(0,180*Time.deltaTime,0));
		
		transform.localScale=new Vector3(myForZhongDian.GetSize(),myForZhongDian.GetSize(),myForZhongDian.GetSize());
		
	}
}
