/*
 * Chases the object tagged Player with a NavMeshAgent, re-targeting every frame at walking speed
 * 4. Entering a trigger tagged CheckPass switches it to a run at speed 25. After that, slowDown
 * drops it to speed 5 and ends the run animation while 30 to 50 units of path remain, and sets
 * speed 0 within 30.
 */
using UnityEngine;

public class ZombieCon : MonoBehaviour {
	private Animator myAnimator ;
	private NavMeshAgent myNav ;
	private Vector3 movement ;
	Rigidbody enemyRigidbody ;
	private GameObject player ;
	private float distance ;
	private bool pass ;
	void Start () {
		enemyRigidbody = GetComponent <Rigidbody> () ;
		player = GameObject.FindGameObjectWithTag ("Player") ;
		myAnimator = GetComponent <Animator> () ;
		myNav = this.GetComponent <NavMeshAgent> () ;
		myAnimator.SetBool ("startWalk",true) ;
		myNav.speed = 4 ;
		pass = false ;
	}

	void Update () {
		myNav.SetDestination (player.transform.position) ;
		slowDown () ;
	}
	void slowDown (){
		if (myNav.remainingDistance <= 50 && myNav.remainingDistance > 30 && pass) {
			myAnimator.SetBool ("startRun", false);
			myNav.speed = 5;
		}
		else if (myNav.remainingDistance <= 30 && pass) {
			myNav.speed = 0;
		}
	}
	void move()
	{
		distance = Vector3.Distance (transform.position, player.transform.position) ;
		if (distance > 30 && distance <= 45 && pass) {
			myAnimator.SetBool ("startRun", false);
			myNav.speed = 5;
		}
		
		else if (distance <= 30 && pass) {
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "CheckPass") {
			// pass makes the switch happen once, so a later CheckPass entry changes nothing.
			if(!pass){
				myNav.speed = 25;
				myAnimator.SetBool ("startRun", true);
				pass = true ;
			}
		}
	}
}
