/*
 * Draws the race HUD for the SUV scenes with IMGUI: a 5-to-Go start countdown, a three-second
 * "Touch For Reverse" prompt and a finish panel. check and check1, sent by other objects, start
 * and cancel the prompt; check_winner and check_winner_AI add to player and AI totals. Update
 * turns these into flags every frame and OnGUI reads only the flags. Until a winner is reported
 * the bottom bar holds Home to Menu_SUV, Retry to SUV_Scene1 and the Button_Brake texture; after
 * it the finish panel shows the summed total with the same two destinations.
 */
using UnityEngine;

public class ScoreBoard_2 : MonoBehaviour {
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
	public Texture Button_Brake ;


	// Use this for initialization
	void Start () {

		time = 3f;
		// Starts at 6 so the labels 5, 4, 3, 2, 1 and "Go !!!" each hold for one second.
		text_time = 6f;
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
		text_time = text_time - Time.deltaTime ;
	// show_text stays true until text_time goes negative, six seconds after the scene starts.
	if (text_time >= 0f) {
			
				show_text = true ;
		} 
		else {
			
				show_text = false ;
			}
		// e.g. check_winner(1) and check_winner_AI(3) make the panel read "No. 4"; repeated calls
		// keep adding.
		total_winner_number = total_number + total_number1 ;
		winner_number = true;
		// button is raised every frame and cleared below once check_winner has run, which hides
		// the bottom bar for the rest of the scene.
		button = true;
		if(checkpoint == 1){
			time -= Time.deltaTime ;
			checkT = true ;
			// After 3 s of frames the prompt hides itself and the clock resets.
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
				if(GUI.Button(new Rect(  ( ( Screen.width/2) -100 ), (Screen.height-120) ,100, 100 ), Button_Home  )) {	
					Application.LoadLevel("Menu_SUV");
				}
				if(GUI.Button(new Rect(  ( ( Screen.width/2) ), (Screen.height-120) ,100, 100 ), Button_Retry  )) {	
					Application.LoadLevel("SUV_Scene1");
				}	
				
				GUI.Label(new Rect(  ( 50 ), (Screen.height-220) ,300, 200 ), Button_Brake) ;

			}
		}
		if(show_text){
			// The first matching band wins, e.g. text_time 0.4 falls through every test to "Go
			// !!!".
			if(text_time >= 5f){
				
				GUI.Label(new Rect(  ( ( Screen.width/2) -50 ), (Screen.height-400), 0, 0), "5" , "gui") ;
			}
			else if(text_time >= 4f){
				
				GUI.Label(new Rect(  ( ( Screen.width/2) -50 ), (Screen.height-400), 0, 0), "4" , "gui") ;
			}
			else if(text_time >= 3f){
				
				GUI.Label(new Rect(  ( ( Screen.width/2) -50 ), (Screen.height-400), 0, 0), "3" , "gui") ;
			}
			else if(text_time >= 2f){
				
				GUI.Label(new Rect(  ( ( Screen.width/2) -50 ), (Screen.height-400), 0, 0), "2" , "gui") ;
			}
			else if(text_time >= 1f){
				
				GUI.Label(new Rect(  ( ( Screen.width/2) -50 ), (Screen.height-400), 0, 0), "1" , "gui") ;
			}
			else{
				GUI.Label(new Rect(  ( ( Screen.width/2) -200 ), (Screen.height-400), 0, 0), "Go !!!" , "gui") ;
			}
			
		}
		if(winner){
			GUI.Label(new Rect(  ( ( Screen.width/2) -300 ), ((Screen.height/2)-200 ) ,600, 500 ), Background_Win) ;
			
			GUI.Label(new Rect(  ( ( Screen.width/2) -70 ), ((Screen.height/2)-140) , 0, 0), "No. " + total_winner_number.ToString () , "scoreboard") ;

			if(GUI.Button(new Rect(  ( ( Screen.width/2) -110 ), (Screen.height/ 2 -40) ,100, 100 ), Button_Home  )) {	
				Application.LoadLevel("Menu_SUV");
			}
			if(GUI.Button(new Rect(  ( ( Screen.width/2) +10 ), (Screen.height / 2 -40) ,100, 100 ), Button_Retry  )) {	
				Application.LoadLevel("SUV_Scene1");
			}
		}

	}
}
