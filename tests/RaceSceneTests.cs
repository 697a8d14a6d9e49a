/*
 * These tests build one named scoreboard scene at a time with Race.Build and drive it with
 * scripted moves through Play. They then check what was drawn in GUI.drawn, what Application was
 * last asked to do, agent speeds, a car flag and console output. Each test starts with its own
 * Build call, and its checks read the state left after all the moves it has played.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the stand-in's static scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Tests of what each script does, each on the example's scene, built anew: the objects find one
/// another by name and tag, and get their messages and frames as the engine delivers them.
/// </summary>
public class RaceSceneTests {

	/// <summary>
	/// Moves run in the given order, each a verb with its arguments, such as "wait 1", "mouse
	/// Press", "click 850 800" or "send ScoreBoard check_winner 1".
	/// </summary>
	private static void Play (params string[] moves) {
		foreach (string move in moves)
			Race.Move (move) ;
	}

	/// <summary>
	/// Matches exact text anywhere in GUI.drawn; returns false when nothing is drawn.
	/// </summary>
	private static bool Shows (string text) {
		return GUI.drawn.Any (drawn => drawn.text == text) ;
	}

	private static bool ShowsAt (string text, float x, float y) {
		// Positions are compared with exact float equality, so the checks below must give x and y
		// exactly, e.g. 260, 980.
		return GUI.drawn.Any (drawn => drawn.text == text && drawn.position.x == x && drawn.position.y == y) ;
	}

	[Fact]
	public void ButtonSendsItsMessagesToTarget () {
		Race.Build ("ScoreBoard") ;
		Play ("mouse Press", "wait 1") ;
		Assert.True (Shows ("Touch For Reverse")) ;
		Button press = GameObject.Find ("Press").GetComponent<Button> () ;
		press.upMessage = "check1" ;
		// The first hint shows for three seconds, and wait 1 plus wait 2 makes three, so it has
		// ended before this press; with upMessage changed, the press no longer brings it back.
		Play ("wait 2", "mouse Press", "wait 1") ;
		Assert.False (Shows ("Touch For Reverse")) ;
		// With no target, the press reaches no receiver, so no hint appears.
		press.target = null ;
		Play ("mouse Press", "wait 1") ;
		Assert.False (Shows ("Touch For Reverse")) ;
	}

	[Fact]
	public void ReverseHintShowsForThreeSecondsAndAnotherColliderCancelsIt () {
		Race.Build ("ScoreBoard_3") ;
		// At 2.5 s the hint is still up; 0.5 s later, three seconds in all, it is gone.
		Play ("enter Reverse Car", "wait 2.5") ;
		Assert.True (Shows ("Touch For Reverse")) ;
		Play ("wait 0.5") ;
		Assert.False (Shows ("Touch For Reverse")) ;
		// The CheckPass collider enters one second after Car, so one more second on, at two
		// seconds, the hint is already cancelled.
		Play ("enter Reverse Car", "wait 1", "enter Reverse CheckPass", "wait 1") ;
		Assert.False (Shows ("Touch For Reverse")) ;
		Play ("enter Reverse Car", "wait 2.5") ;
		Assert.True (Shows ("Touch For Reverse")) ;
	}

	[Fact]
	public void ScoreBoardShowsThePlaceAndItsPanelButtonsWork () {
		Race.Build ("ScoreBoard") ;
		Play ("wait 3") ;
		Assert.True (Shows ("xxxxx") && ShowsAt ("Button_Home", 260, 980) && ShowsAt ("Button_Exit", 360, 980)) ;
		Play ("wait 0.1") ;
		Assert.False (Shows ("xxxxx")) ;
		// The panel text appears only after both results are sent, and the home button at 260, 980
		// is no longer drawn.
		Play ("send ScoreBoard check_winner 1", "send ScoreBoard check_winner_AI 2", "wait 0.1") ;
		Assert.True (Shows ("Number :3")) ;
		Assert.False (ShowsAt ("Button_Home", 260, 980)) ;
		// The three panel clicks differ only in x, 850, 950 and 1050, at y 800.
		Play ("click 850 800", "wait 0.1") ;
		Assert.Equal ("LoadLevel Menu", Application.asked) ;
		Play ("click 950 800", "wait 0.1") ;
		Assert.Equal ("Quit", Application.asked) ;
		Play ("click 1050 800", "wait 0.1") ;
		Assert.Equal ("LoadLevel Scene_3", Application.asked) ;
	}

	[Fact]
	public void ScoreBoard_1CountsDownThenShowsThePlace () {
		Race.Build ("ScoreBoard_1") ;
		Play ("wait 0.5") ;
		foreach (string count in new[] { "5", "4", "3", "2", "1", "Go !!!" }) {
			// Single throws unless exactly one "gui" text is drawn, so each step expects one
			// count: "5" at 0.5 s, then one per second up to "Go !!!" at 5.5 s.
			Assert.Equal (count, GUI.drawn.Single (drawn => drawn.style == "gui").text) ;
			Play ("wait 1") ;
		}
		Assert.DoesNotContain (GUI.drawn, drawn => drawn.style == "gui") ;
		Assert.True (ShowsAt ("Button_Home", 910, 960) && Shows ("Button_Brake")) ;
		Play ("send ScoreBoard check_winner 2", "wait 0.1") ;
		Assert.True (Shows ("No. 2")) ;
		Assert.False (ShowsAt ("Button_Home", 910, 960) || Shows ("Button_Brake")) ;
		Play ("click 900 550", "wait 0.1") ;
		Assert.Equal ("LoadLevel Menu", Application.asked) ;
	}

	[Fact]
	public void ScoreBoard_2RetriesAndGoesHomeToTheSuvScenes () {
		Race.Build ("ScoreBoard_2") ;
		Play ("click 1000 1000", "wait 0.1") ;
		Assert.Equal ("LoadLevel SUV_Scene1", Application.asked) ;
		Play ("send ScoreBoard check_winner 1", "click 900 550", "wait 0.1") ;
		Assert.Equal ("LoadLevel Menu_SUV", Application.asked) ;
	}

	[Theory]
	[InlineData ("ScoreBoard_1", "LoadLevel Scene_1")]
	[InlineData ("ScoreBoard_2", "LoadLevel SUV_Scene1")]
	[InlineData ("ScoreBoard_3", "LoadLevel Scene_3")]
	public void PanelRetryLoadsTheBoardsScene (string board, string asked) {
		Race.Build (board) ;
		// The same click at 1000, 550 loads a different scene for each board.
		Play ("send ScoreBoard check_winner 1", "click 1000 550", "wait 0.1") ;
		Assert.Equal (asked, Application.asked) ;
	}

	[Fact]
	public void ZombieRunsAfterCheckPassThenSlowsAndStopsNearTheCar () {
		Race.Build ("ScoreBoard_1") ;
		NavMeshAgent agent = GameObject.Find ("Zombie").GetComponent<NavMeshAgent> () ;
		Play ("wait 1") ;
		Assert.Equal (4f, agent.speed) ;
		Play ("enter Zombie CheckPass") ;
		Assert.Equal (25f, agent.speed) ;
		// Speed goes 4, then 25 on CheckPass, 5 after 2.5 s and 0 after 5 s; a second CheckPass
		// leaves it at 0.
		Play ("wait 1", "wait 1.5") ;
		Assert.Equal (5f, agent.speed) ;
		Play ("wait 2.5") ;
		Assert.Equal (0f, agent.speed) ;
		Play ("enter Zombie CheckPass") ;
		Assert.Equal (0f, agent.speed) ;
	}

	[Fact]
	public void TimerPrintsTheSecondsLeftThatItLastComputed () {
		Race.Build ("ScoreBoard_1") ;
		TextWriter console = Console.Out ;
		StringWriter output = new StringWriter () ;
		Console.SetOut (output) ;
		try {
			Play ("wait 9.2", "wait 0.1") ;
		}
		finally {
			// Restored in finally so a failing move cannot leave later tests writing to the
			// StringWriter.
			Console.SetOut (console) ;
		}
		// Only lines containing " : " count; Trim drops a trailing '\r' left by splitting on '\n'.
		string[] printed = output.ToString ().Split ('\n').Where (line => line.Contains (" : ")).ToArray () ;
		Assert.EndsWith (":10", printed[0].Trim ()) ;
		Assert.EndsWith (":1", printed[1].Trim ()) ;
	}

	[Fact]
	public void HoldingYBrakesTheCar () {
		Race.Build ("ScoreBoard_1") ;
		Play ("wait 0.1") ;
		// Holding Y sets braked on the Car's script within one 0.1 s wait.
		Assert.False (GameObject.Find ("Car").GetComponent<CarControleScript> ().braked) ;
		Play ("key Y", "wait 0.1") ;
		Assert.True (GameObject.Find ("Car").GetComponent<CarControleScript> ().braked) ;
	}
}
