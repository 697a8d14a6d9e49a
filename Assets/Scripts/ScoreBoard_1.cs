/*
 * Runs the race HUD for the scene with IMGUI: a 5-to-Go start countdown, a "Touch For Reverse"
 * prompt and a finish panel. Other objects send check or check1 to start or cancel the
 * three-second prompt and check_winner or check_winner_AI to add to the player and AI totals.
 * Update converts these into flags each frame and OnGUI draws from the flags only. Before any
 * winner report a Home button and the Button_Brake texture sit along the bottom; afterwards the
 * finish panel offers Home and a Retry that reloads Scene_1.
 */
using UnityEngine;

public class ScoreBoard_1 : MonoBehaviour {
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
	public Texture No1 ;
	public Texture No2 ;


	// Use this for initialization
	void Start () {
		
		time = 3f;
		// Countdown clock in seconds, started at 6 so each of the labels 5 to 1 and "Go !!!" gets
		// one second.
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
		// Counts down; show_text turns false once text_time drops below 0, six seconds after
		// Start.
		text_time = text_time - Time.deltaTime ;
		if (text_time >= 0f) {
			
			show_text = true ;
		} 
		else {
			
			show_text = false ;
		}
		// Sum of both totals, e.g. player 1 and AI 2 give "No. 3" on the finish panel.
		total_winner_number = total_number + total_number1 ;
		winner_number = true;
		button = true;
		if(checkpoint == 1){
			// The prompt clears itself after 3 s unless check1 cancels it first.
			time -= Time.deltaTime ;
			checkT = true ;
			if(time <= 0f){
				
				checkT = false ;
				checkpoint = 0;
				time = 3f ;
			}
		}
		// check_winner_number is set back to 0 only in Start, so from the first report on the
		// finish panel stays and the bottom controls are hidden.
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
				if(GUI.Button(new Rect(  ( ( Screen.width/2) -50 ), (Screen.height-120) ,100, 100 ), Button_Home  )) {	
				Application.LoadLevel("Menu");
				}
				
				GUI.Label(new Rect(  ( 50 ), (Screen.height-220) ,300, 200 ), Button_Brake) ;
				
			}
		}
		if(show_text){
			// Picks the label by whole-second band, e.g. 2.5 s after Start text_time is 3.5 and
			// "3" is shown.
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
				
			if(GUI.Button(new Rect(  ( ( Screen.width/2) -110 ), (Screen.height / 2 -40) ,100, 100 ), Button_Home  )) {	
				Application.LoadLevel("Menu");
			}
			if(GUI.Button(new Rect(  ( ( Screen.width/2) +10 ), (Screen.height / 2 -40) ,100, 100 ), Button_Retry  )) {	
				Application.LoadLevel("Scene_1");
			}
		}
		
	}
}
