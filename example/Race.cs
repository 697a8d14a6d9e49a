/*
 * Runs a race scene without the real engine. Build creates the scoreboard, car, zombie, button and
 * timer objects and sends Start to all of them, then Main passes each line of standard input to
 * Move. Key and click moves only queue input in the static click and keys fields. A wait move runs
 * one frame with that input, empties the queue and prints the frame's state, so queued input
 * counts for that frame alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part of a race scene: builds it from the game's scripts on the stand-in's
/// 1920 x 1080 screen, sends Start, then plays the moves read one a line from standard input.
/// </summary>
public static class Race {
	/// <summary>
	/// Click point in screen pixels for the next frame, or null when no click move came since the
	/// last wait.
	/// </summary>
	private static Vector3? click ;
	private static readonly List<KeyCode> keys = new List<KeyCode> () ;

	public static void Main (string[] args) {
		// The first argument names the scoreboard class to build; without one, ScoreBoard_1 is
		// used.
		Build (args.Length > 0 ? args[0] : "ScoreBoard_1") ;
		string line ;
		// A level load or a quit ends the scene, after the frame that asked for it.
		while (Application.asked == null && (line = Console.ReadLine ()) != null)
			Move (line) ;
	}

	public static void Build (string board) {
		// Resetting the scene, time, drawn list and asked request lets Build start a fresh race
		// each time.
		Engine.Clear () ;
		click = null ;
		keys.Clear () ;
		// With true as its second argument, GetType throws when the name matches no type in the
		// game's assembly.
		Component scoreBoard = new GameObject ("ScoreBoard").AddComponent (typeof (check).Assembly.GetType (board, true)) ;
		// Each public field declared by the board gets a blank skin if it is a GUISkin, else a
		// texture named after the field, so printed labels show which field was drawn.
		foreach (FieldInfo field in scoreBoard.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			field.SetValue (scoreBoard, field.FieldType == typeof (GUISkin) ? new GUISkin () : new Texture { name = field.Name }) ;
		GameObject car = new GameObject ("Car") { tag = "Player" } ;
		car.AddComponent<Collider> () ;
		car.AddComponent<CarControleScript> () ;
		car.AddComponent<CarControleNitro> () ;
		// Hanging Touch under the car makes the car its transform root.
		new GameObject ("Touch").AddComponent<TochScript> ().transform.parent = car.transform ;
		new GameObject ("Reverse").AddComponent<Collider> ().gameObject.AddComponent<check> () ;
		new GameObject ("CheckPass") { tag = "CheckPass" }.AddComponent<Collider> () ;
		GameObject zombie = new GameObject ("Zombie") ;
		// The car stays at the origin, so the zombie starts 100 units away.
		zombie.transform.position = new Vector3 (100, 0, 0) ;
		zombie.AddComponent<Collider> () ;
		zombie.AddComponent<Rigidbody> () ;
		zombie.AddComponent<Animator> () ;
		zombie.AddComponent<NavMeshAgent> () ;
		zombie.AddComponent<ZombieCon> () ;
		Button press = new GameObject ("Press").AddComponent<Collider> ().gameObject.AddComponent<Button> () ;
		press.target = scoreBoard.gameObject ;
		press.downMessage = "check" ;
		press.upMessage = "" ;
		time timer = new GameObject ("Timer").AddComponent<time> () ;
		timer.useTimer = true ;
		timer.countdownTime = 10 ;
		Engine.Send ("Start") ;
	}

	public static void Move (string line) {
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries) ;
		switch (word.Length > 0 ? word[0] : "") {
		case "wait":
			// For example, wait 0.5 advances Time.time by 0.5 and runs Update, then OnGUI, with
			// the queued keys and click.
			Engine.Frame (Number (word[1]), click, keys.ToArray ()) ;
			click = null ;
			keys.Clear () ;
			Print () ;
			break ;
		case "key":
			keys.Add (Enum.Parse<KeyCode> (word[1])) ;
			break ;
		case "mouse":
			// Sending down and then up makes a full press.
			GameObject.Find (word[1]).SendMessage ("OnMouseDown", SendMessageOptions.DontRequireReceiver) ;
			GameObject.Find (word[1]).SendMessage ("OnMouseUp", SendMessageOptions.DontRequireReceiver) ;
			break ;
		case "enter":
			GameObject.Find (word[1]).SendMessage ("OnTriggerEnter", GameObject.Find (word[2]).GetComponent<Collider> (), SendMessageOptions.DontRequireReceiver) ;
			break ;
		case "send":
			// A fourth word is parsed as an int argument; without one, a method that takes an
			// argument gets null.
			GameObject.Find (word[1]).SendMessage (word[2], word.Length > 3 ? int.Parse (word[3]) : null) ;
			break ;
		case "click":
			click = new Vector3 (Number (word[1]), Number (word[2]), 0) ;
			break ;
		default:
			Console.Error.WriteLine ("unknown move: " + line) ;
			break ;
		}
	}

	private static float Number (string word) {
		// Invariant culture makes 0.5 parse with a dot whatever the machine's locale.
		return float.Parse (word, CultureInfo.InvariantCulture) ;
	}

	private static void Print () {
		Console.WriteLine ("time " + Time.time) ;
		foreach (var drawn in GUI.drawn)
			Console.WriteLine ("  " + drawn.text + " at " + drawn.position.x + "," + drawn.position.y) ;
		Transform car = GameObject.Find ("Car").transform, zombie = GameObject.Find ("Zombie").transform ;
		Console.WriteLine ("  zombie " + Vector3.Distance (zombie.position, car.position) + " from the car at speed " + zombie.GetComponent<NavMeshAgent> ().speed) ;
		Console.WriteLine ("  braked " + car.GetComponent<CarControleScript> ().braked) ;
	}
}
