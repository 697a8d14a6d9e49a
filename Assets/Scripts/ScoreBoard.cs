/*
 * Tracks a race result and draws the in-game HUD and finish screen with IMGUI. Other objects drive
 * it by SendMessage: check and check1 start or cancel a three-second "Touch For Reverse" prompt,
 * while check_winner and check_winner_AI add to two totals. Update turns these counters into flags
 * each frame and OnGUI only reads flags, so a message shows up from the next Update on. After any
 * check_winner call the finish panel with Home, Exit and Retry stays up for the rest of the scene.
 */
using UnityEngine;

public class ScoreBoard : MonoBehaviour {
	public GUISkin MySkin ;





	private int checkpoint ;


	private int check_winner_number ;
	private int check_winner_number_AI ;

	private int total_number;
	private int total_number1;
	private int total_winner_number ;
	private bool checkT ;
	private bool checkT1 ;
	private bool winner_number ;
	private bool winner ;
	private bool button ;
	private bool show_text ;
	private bool show_time ;

	private float time ;	
	private float text_time ;
	private float timer ;
	private float minute ;
	
	public Texture Time_Now ;
	public Texture Number_Win ;
	public Texture Background_Win ;
	public Texture Button_Home ;
	public Texture Button_Exit ;
	public Texture Button_Retry ;

	public Texture Button_Menu ;


	// Use this for initialization
	void Start () {

		// Seconds left on the reverse prompt; both check1 and the prompt running out put it back
		// to 3.
		time = 3f;
		text_time = 0f;
		total_number = 0;
		total_number1 = 0;
		total_winner_number = 0;
		checkpoint = 0 ;
		check_winner_number = 0 ;
		check_winner_number_AI = 0 ;
		checkT = false;
		checkT1 = false ;
		winner_number = false ;
		winner = false ;
		button = false ;
		show_time = false ;

	}
	void check(){
		checkpoint = 1 ;

	}
	void check1(){
		checkpoint = 0 ;
		checkT = false ;
		time = 3f ;


	}
	void check_winner(int number){
		check_winner_number = 1 ;
		total_number = total_number + number ;

	
	}

	void check_winner_AI(int numberAI){
	
		check_winner_number_AI = 1 ;
		total_number1 = total_number1 + numberAI ;
		

	}
	// Update is called once per frame
	void Update () {
		// text_time counts up from 0, so show_text is true only during the first 3 seconds after
		// Start.
		text_time = text_time + Time.deltaTime ;
		if (text_time <= 3f) {
			
			show_text = true ;
		} 
		else {
			
			show_text = false ;
		}
		// Recomputed every frame, e.g. totals 2 and 3 make the finish panel read "Number :5".
		total_winner_number = total_number + total_number1 ;
		// button is raised here each frame and lowered below once a winner is reported, so the
		// lower Home/Exit pair disappears when the finish panel appears.
		winner_number = true;
		button = true;
		if(checkpoint == 1){
			time -= Time.deltaTime ;
			checkT = true ;
			// The prompt ends by itself after 3 s of frames unless check1 cancels it earlier.
			if(time <= 0f){
				
				checkT = false ;
				checkpoint = 0;
				time = 3f ;
			}
		}
		if(check_winner_number == 1){
			winner = true ;
			button = false ;
			show_time = false ;

		}
	}
	void  OnGUI () { //แสดงผลใน unity
		GUI.skin = MySkin ;
		GUI.backgroundColor = Color.clear ;
		if(checkT){

			GUI.Label(new Rect(  ( ( Screen.width/2) -160 ), (Screen.height-400), 0, 0), "Touch For Reverse", "scoreboard") ;
					
		}
		if(show_time){
			
			GUI.Label(new Rect(  ( ( Screen.width/2) +280 ), (Screen.height-580), 0, 0), timer.ToString (), "gui") ;
			

		}
		if(winner_number){
			
			GUI.Label(new Rect(  ( ( Screen.width/2) +400 ), (Screen.height-625) ,200, 300 ), Number_Win) ;
			if(button){
				if(GUI.Button(new Rect(  ( ( Screen.width/2) -700 ), (Screen.height-100) ,100, 100 ), Button_Home  )) {	
					Application.LoadLevel("Menu");
				}
				if(GUI.Button(new Rect(  ( ( Screen.width/2) -600 ), (Screen.height-100) ,100, 100 ), Button_Exit  )) {	
					Application.Quit();
				}
			}
		}
		if(show_text){
			
			GUI.Label(new Rect(  ( ( Screen.width/2) -160 ), (Screen.height-400), 0, 0), "xxxxx" , "scoreboard") ;
			
		}
		if(winner){
			GUI.Label(new Rect(  ( ( Screen.width/2) -300 ), ((Screen.height/2)-200 ) ,600, 500 ), Background_Win) ;
			
			GUI.Label(new Rect(  ( ( Screen.width/2) -100 ), ((Screen.height/2)-100) , 0, 0), "Number :" + total_winner_number.ToString () , "scoreboard") ;

			if(GUI.Button(new Rect(  ( ( Screen.width/2) -150 ), (Screen.height-320) ,100, 100 ), Button_Home  )) {	
				Application.LoadLevel("Menu");
			}
			if(GUI.Button(new Rect(  ( ( Screen.width/2) -50 ), (Screen.height-320) ,100, 100 ), Button_Exit  )) {	
				Application.Quit();
			}
			if(GUI.Button(new Rect(  ( ( Screen.width/2) +50 ), (Screen.height-320) ,100, 100 ), Button_Retry  )) {	
				Application.LoadLevel("Scene_3");
			}
		}

	}
}
