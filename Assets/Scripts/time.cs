/*
 * When useTimer is set, recomputes on each GUI pass the whole seconds left since Start and logs
 * the raw times.
 */
using UnityEngine;

public class time : MonoBehaviour {

	public bool useTimer;
	public int countdownTime;
	
	private float startingTime;
	private float guiTime;
	private int displaySeconds;

	void  Start (){
		if(useTimer == true){
			displaySeconds = countdownTime;
			startingTime = Time.time;
		}
	}

	void  OnGUI (){
		guiTime = Time.time - startingTime;
		
		print(Time.time+" : "+startingTime+":"+displaySeconds);
		// e.g. countdownTime 10 and 2.3 s elapsed rounds 7.7 up to 8.
		if(useTimer){
			// Count Down.
			displaySeconds = Mathf.CeilToInt(countdownTime-guiTime);
		}
		
		if(displaySeconds<=0){
		}
	}
}
