// A plain stand-in for the Unity engine, which can't be had here: only the members that the
// game's scripts call, and what the engine's part (the example and the tests) needs to create
// objects and run frames. No physics, rendering, scenes or editor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Base of the engine's objects; a missing one converts to false.
	/// </summary>
	public class Object {
		public string name ;

		public static implicit operator bool (Object exists) {
			return exists != null ;
		}
	}

	/// <summary>
	/// A part of a game object: a script, a collider, a transform.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get ; internal set ; }
		public Transform transform { get { return gameObject.transform ; } }
		public string tag { get { return gameObject.tag ; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> () ;
		}

		public Component GetComponent (string type) {
			return gameObject.GetComponent (type) ;
		}
	}

	/// <summary>
	/// Base of the game's scripts.
	/// </summary>
	public class MonoBehaviour : Component {
		public static void print (object message) {
			Debug.Log (message) ;
		}
	}

	/// <summary>
	/// An object of the scene, found by name or tag, with its transform and components.
	/// </summary>
	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject> () ;
		private readonly List<Component> components = new List<Component> () ;
		public string tag = "Untagged" ;
		public Transform transform { get ; private set ; }

		public GameObject (string name) {
			this.name = name ;
			transform = AddComponent<Transform> () ;
			scene.Add (this) ;
		}

		public static GameObject Find (string name) {
			return scene.Find (found => found.name == name) ;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.Find (found => found.tag == tag) ;
		}

		public Component AddComponent (Type type) {
			Component component = (Component) Activator.CreateInstance (type) ;
			component.gameObject = this ;
			components.Add (component) ;
			return component ;
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T)) ;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault () ;
		}

		public Component GetComponent (string type) {
			return components.Find (component => component.GetType ().Name == type) ;
		}

		public void SendMessage (string methodName, SendMessageOptions options) {
			SendMessage (methodName, null, options) ;
		}

		// Calls the method of that name, public or private, on every component that has one,
		// passing value when the method takes an argument.
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) ;
				if (method != null)
					method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new[] { value }, null) ;
			}
		}
	}

	/// <summary>
	/// Where an object stands, and the object it hangs under.
	/// </summary>
	public class Transform : Component {
		public Vector3 position ;
		public Transform parent ;
		public Transform root { get { return parent == null ? this : parent.root ; } }
	}

	/// <summary>
	/// A point of the scene, or of the screen.
	/// </summary>
	public struct Vector3 {
		public float x, y, z ;

		public Vector3 (float x, float y, float z) {
			this.x = x ;
			this.y = y ;
			this.z = z ;
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (float) Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z)) ;
		}
	}

	/// <summary>
	/// Time since the start, and the length of this frame, in seconds.
	/// </summary>
	public static class Time {
		public static float time { get ; internal set ; }
		public static float deltaTime { get ; internal set ; }
	}

	/// <summary>
	/// The keys that the scripts read.
	/// </summary>
	public enum KeyCode { None, Y }

	/// <summary>
	/// Answers for the keys held in this frame.
	/// </summary>
	public static class Input {
		internal static KeyCode[] held = new KeyCode[0] ;

		public static bool GetKey (KeyCode key) {
			return held.Contains (key) ;
		}
	}

	/// <summary>
	/// Draws nothing: records what OnGUI drew in this frame, and a button answers true when the
	/// frame's click point lies in its rect.
	/// </summary>
	public static class GUI {
		public static GUISkin skin ;
		public static Color backgroundColor ;
		public static readonly List<(string text, string style, Rect position)> drawn = new List<(string text, string style, Rect position)> () ;
		internal static Vector3? click ;

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add ((text, style.name, position)) ;
		}

		public static void Label (Rect position, Texture image) {
			drawn.Add ((image?.name, "label", position)) ;
		}

		public static bool Button (Rect position, Texture image) {
			drawn.Add ((image?.name, "button", position)) ;
			return click.HasValue && position.Contains (click.Value) ;
		}
	}

	/// <summary>
	/// A style of the skin, known by its name.
	/// </summary>
	public class GUIStyle {
		public string name ;

		public static implicit operator GUIStyle (string name) {
			return new GUIStyle { name = name } ;
		}
	}

	/// <summary>
	/// The look of the GUI; blank here.
	/// </summary>
	public class GUISkin : Object { }

	/// <summary>
	/// An image, known here by its name only.
	/// </summary>
	public class Texture : Object { }

	/// <summary>
	/// A colour; the scripts use the clear one.
	/// </summary>
	public struct Color {
		public float r, g, b, a ;
		public static Color clear { get { return new Color () ; } }
	}

	/// <summary>
	/// A rectangle of the screen, from its top left corner.
	/// </summary>
	public struct Rect {
		public float x, y, width, height ;

		public Rect (float x, float y, float width, float height) {
			this.x = x ;
			this.y = y ;
			this.width = width ;
			this.height = height ;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height ;
		}
	}

	/// <summary>
	/// The stand-in's screen, 1920 x 1080.
	/// </summary>
	public static class Screen {
		public static int width = 1920 ;
		public static int height = 1080 ;
	}

	/// <summary>
	/// Records and prints a level load or a quit; there are no scenes to load here.
	/// </summary>
	public static class Application {
		public static string asked { get ; internal set ; }

		public static void LoadLevel (string name) {
			Ask ("LoadLevel " + name) ;
		}

		public static void Quit () {
			Ask ("Quit") ;
		}

		private static void Ask (string what) {
			asked = what ;
			Debug.Log (what) ;
		}
	}

	/// <summary>
	/// Writes to standard output.
	/// </summary>
	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message) ;
		}
	}

	/// <summary>
	/// The arithmetic the scripts use.
	/// </summary>
	public static class Mathf {
		public static int CeilToInt (float f) {
			return (int) Math.Ceiling (f) ;
		}
	}

	/// <summary>
	/// Plays no animation here.
	/// </summary>
	public class Animator : Component {
		public void SetBool (string name, bool value) { }
	}

	/// <summary>
	/// Walks its object in a straight line toward the destination at speed, each frame; there is
	/// no navigation mesh here.
	/// </summary>
	public class NavMeshAgent : Component {
		public float speed ;
		private Vector3? destination ;
		public float remainingDistance { get { return Vector3.Distance (transform.position, destination ?? transform.position) ; } }

		public bool SetDestination (Vector3 target) {
			destination = target ;
			return true ;
		}

		void Update () {
			float left = remainingDistance ;
			if (left <= 0f)
				return ;
			float part = Math.Min (speed * Time.deltaTime / left, 1f) ;
			Vector3 from = transform.position, to = destination.Value ;
			transform.position = new Vector3 (from.x + (to.x - from.x) * part, from.y + (to.y - from.y) * part, from.z + (to.z - from.z) * part) ;
		}
	}

	/// <summary>
	/// A body; no physics here.
	/// </summary>
	public class Rigidbody : Component { }

	/// <summary>
	/// A trigger or a body that enters one; the engine's part sends OnTriggerEnter.
	/// </summary>
	public class Collider : Component { }

	/// <summary>
	/// Whether a message must find a receiver; nothing is reported here either way.
	/// </summary>
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	/// <summary>
	/// Marks a script that the editor runs too; there is no editor here.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	/// <summary>
	/// The stand-in's own, for the engine's part: empties the scene, sends a message to every
	/// object and runs frames.
	/// </summary>
	public static class Engine {
		public static void Clear () {
			GameObject.scene.Clear () ;
			Time.time = 0f ;
			Time.deltaTime = 0f ;
			GUI.drawn.Clear () ;
			Application.asked = null ;
		}

		public static void Send (string message) {
			foreach (GameObject found in GameObject.scene.ToArray ())
				found.SendMessage (message, SendMessageOptions.DontRequireReceiver) ;
		}

		// One frame of step seconds: Update, then OnGUI, with these keys held and this click point.
		public static void Frame (float step, Vector3? click, params KeyCode[] keys) {
			Time.time += step ;
			Time.deltaTime = step ;
			Input.held = keys ;
			Send ("Update") ;
			GUI.drawn.Clear () ;
			GUI.click = click ;
			Send ("OnGUI") ;
		}
	}
}
