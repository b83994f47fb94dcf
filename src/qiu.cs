/*
 * Reacts to trigger volumes by object name. "guoguan" claims the volume's ForZhongDianItem for
 * this ball if it is unowned and damps the ball's velocity. "chili" pushes the ball from the
 * volume's center and "xili" pulls it toward the center, on entry and while inside. Entering
 * "dong" makes the ball a trigger, removes FixedBall and snaps it to that position. Leaving
 * "guoguan" releases ownership only if this ball holds it.
 */
using UnityEngine;

public class qiu : MonoBehaviour {
	
	private void OnTriggerEnter (Collider other)
	{
		switch(other.name)
		{
		case "guoguan":
			if(other.GetComponent<ForZhongDianItem>().GetOwnedBall()==null)
			{
				other.GetComponent<ForZhongDianItem>().ChildApplyForBall(gameObject);
			}
			rigidbody.AddForce(-rigidbody.velocity*Time.deltaTime*800);
			break;
		case "dong":
			collider.isTrigger = true;
			Destroy(this.GetComponent<FixedBall>());
			transform.position=other.transform.position;
			break;
		case "chili":
			rigidbody.AddForce((transform.position-other.transform.position)*Time.deltaTime*800);
			break;
		case "xili":
			rigidbody.AddForce(-(transform.position-other.transform.position)*Time.deltaTime*800);
			break;
		}
	}
	
	private void OnTriggerStay (Collider other)
	{
		switch(other.name)
		{
		case "guoguan":
			if(other.GetComponent<ForZhongDianItem>().GetOwnedBall()==null)
			{
				other.GetComponent<ForZhongDianItem>().ChildApplyForBall(gameObject);
			}
			rigidbody.AddForce(-rigidbody.velocity*Time.deltaTime*800);
			break;
		case "chili":
			rigidbody.AddForce((transform.position-other.transform.position)*Time.deltaTime*800);
			break;
		case "xili":
			rigidbody.AddForce(-(transform.position-other.transform.position)*Time.deltaTime*800);
			break;
		}
	}
	
	private void OnTriggerExit (Collider other)
	{
		switch(other.name)
		{
		case "guoguan":
			if(other.GetComponent<ForZhongDianItem>().GetOwnedBall()==gameObject)
			{
				other.GetComponent<ForZhongDianItem>().SetOwnedBall(null);
			}
			break;
		}
	}
}
