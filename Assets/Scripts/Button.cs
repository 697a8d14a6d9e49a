/*
 * Forwards mouse press and release on this object's collider to target as two configurable
 * messages.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	
	public GameObject target ;
	
	
	public string downMessage = "OnClickDown" ;
	public string upMessage = "OnClickUp" ;
	
	
	
	void OnMouseDown (){
		
		// Sends nothing without a target or with an empty message name.
		if (target && downMessage.Length > 0)
			target.SendMessage (downMessage, SendMessageOptions.DontRequireReceiver);
		
	}
	
	void OnMouseUp (){
		
		
		if (target && upMessage.Length > 0)
			target.SendMessage (upMessage, SendMessageOptions.DontRequireReceiver);
		
	}
	
	
	
	
}
