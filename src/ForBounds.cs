/*
 * Any ball-tagged object entering this trigger is dropped from the replay list, destroyed, and
 * taken off the menu controller's ball count.
 */
using UnityEngine;

public class ForBounds : MonoBehaviour {

	public MenuConroller myMenuConroller;
	
	void OnTriggerEnter(Collider colli){
		
		if(colli.gameObject.tag=="ball"){
			
			myMenuConroller.GetScenesController().DestroyBall(colli.gameObject);
			
			Destroy(colli.gameObject);
			
			myMenuConroller.BallNumJianJian();
			
		}
	}
}
