/*
 * Trigger that messages the object named ScoreBoard: check when the Player enters, check1 when
 * anything else does.
 */
using UnityEngine;

public class check : MonoBehaviour {

	private GameObject scoreBoard ;
	// Use this for initialization
	void Start () {
		scoreBoard = GameObject.Find ("ScoreBoard");
	
	}
	void OnTriggerEnter(Collider myObject ){
		if (myObject.tag == "Player") {
		Debug.Log ("xxxx") ;
		scoreBoard .SendMessage ("check");
		}
		else {
			scoreBoard.SendMessage ("check1");
		}
	}
}
