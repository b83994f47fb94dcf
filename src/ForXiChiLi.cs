using UnityEngine;

public class ForXiChiLi : MonoBehaviour {

	private ForZhongDian  myForZhongDian;
	
	private float myScale=1.3f;
	// Use this for initialization
	void Start () {
		
		// Keeps the ratio of the authored scale to the base 0.2, so the pulse keeps this object's
		// relative size.
		myScale=transform.localScale.x/0.2f;
		
		myForZhongDian=GameObject.Find("!Manager").GetComponent<ForZhongDian>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		float temp=myScale*myForZhongDian.GetSize();
		transform.localScale=new Vector3(temp,temp,temp);
		transform.Rotate(new Vector3(0,180*Time.deltaTime,0));
	}
}
