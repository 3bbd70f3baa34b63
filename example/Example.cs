// The start: does the Unity engine's part for the scripts in src/, with the stand-in in
// stubs/UnityEngine. It builds the level's scene as the editor would hold it, runs the frames,
// fires the triggers and button presses, and prints what the jobs change after each step.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
	public static camevents cameras;
	public static pickanddropscript player;
	public static GameObject[] passengers;
	public static traffic[] cars;
	static Collider trigger;
	static float time;

	static void Main (string[] args) {
		if (args.Length == 0) {
			Console.WriteLine ("usage: dotnet run --project example -- LEVEL [SECONDS | cam | up | TRIGGER]...");
			return;
		}
		Build (int.Parse (args [0]));
		Print ("start");
		foreach (string step in args.Skip (1)) {
			Step (step);
			Print (step);
		}
	}

	/// <summary>
	/// A new scene: none of the last one's objects, and the statics as a fresh start of the game has them.
	/// </summary>
	public static void NewScene () {
		GameObject.scene.Clear ();
		foreach (var flag in typeof (levels).GetFields ()) {
			flag.SetValue (null, false);
		}
		GameManager.levelcomplete = false;
		GameManager.levelFail = false;
		pickanddropscript.quantity = 0;
		pickanddropscript.dropcol = false;
		tires.sped = false;
		Time.timeScale = 1f;
		trigger = null;
		time = 0f;
	}

	public static GameObject Find (string name) {
		return GameObject.scene.Find (o => o.name == name);
	}

	public static GameObject Make (string name, bool active = true, Vector3 position = default (Vector3)) {
		GameObject made = new GameObject (name);
		made.SetActive (active);
		made.transform.position = position;
		return made;
	}

	/// <summary>
	/// Sets each empty GameObject field of the script, as the inspector would: to the scene's object
	/// of that name, else to a new one.
	/// </summary>
	public static T Wire<T> (T script, bool active = true) where T : Component {
		foreach (var field in typeof (T).GetFields ()) {
			if (field.FieldType == typeof (GameObject) && field.GetValue (script) == null) {
				field.SetValue (script, Find (field.Name) ?? Make (field.Name, active));
			}
		}
		return script;
	}

	/// <summary>
	/// A traffic car at x that drives to and fro between two waypoints 20 units apart, with a wheel.
	/// </summary>
	public static traffic Car (string name, float x) {
		traffic car = Make (name, true, new Vector3 (x, 0f, 0f)).AddComponent<traffic> ();
		car.waypoints = new [] { Make (name + " waypoint", false, new Vector3 (x, 0f, 0f)), Make (name + " waypoint", false, new Vector3 (x, 0f, 20f)) };
		car.movingSpeed = 3f;
		Make (name + " wheel").AddComponent<tires> ();
		return car;
	}

	/// <summary>
	/// Builds the level's scene with the chosen levels' flags set, as the level menu sets them, and starts it.
	/// </summary>
	public static void Build (params int[] chosen) {
		NewScene ();
		Wire (Make ("Load_Scenes").AddComponent<Load_Scenes> (), false).CanvasToLoad =
			Enumerable.Range (1, 10).Select (n => Make ("Canvas" + n, false)).ToArray ();
		cameras = Make ("camevents").AddComponent<camevents> ();
		cameras.Cams = Enumerable.Range (1, 4).Select (n => Make ("Cam" + n, false)).ToArray ();
		Make ("speed").AddComponent<Slider> ().gameObject.AddComponent<slider> ();
		passengers = new [] { Make ("passenger1", false), Make ("passenger2", false) };
		foreach (GameObject person in passengers) {
			person.AddComponent<Animator> ();
			person.AddComponent<passengermovement> ().waypoints = new GameObject [1];
		}
		GameObject vehicle = Make ("vehicle");
		vehicle.AddComponent<Rigidbody> ();
		player = Wire (vehicle.AddComponent<pickanddropscript> ());
		player.passengers = passengers;
		player.spaceship.AddComponent<Animator> ();
		player.updown.AddComponent<Animator> ();
		Make ("pickedup").tag = "pickedup";
		Make ("droppoint", true, new Vector3 (5f, 0f, 0f)).tag = "droppoint";
		cars = new [] { Car ("orange", 10f), Car ("black", 15f), Car ("blue", 20f), Car ("bluered", 25f) };
		Wire (Make ("signals").AddComponent<signals> ());
		foreach (int level in chosen) {
			typeof (levels).GetField ("Level" + level)?.SetValue (null, true);
		}
		Begin ();
	}

	/// <summary>
	/// Awake, then Start, on each active object.
	/// </summary>
	public static void Begin () {
		Send ("Awake");
		Send ("Start");
	}

	static void Send (string message) {
		foreach (GameObject o in GameObject.scene.ToList ()) {
			if (o.activeSelf) {
				o.SendMessage (message);
			}
		}
	}

	public static void Frames (float seconds) {
		for (int frame = (int) Math.Round (seconds * 60f); frame > 0; frame--) {
			time += Time.unscaledDeltaTime;
			Send ("Update");
		}
	}

	/// <summary>
	/// A number runs that many seconds; cam and up press those buttons; any other word drives the
	/// vehicle out of the trigger it is in and into a trigger tagged with that word.
	/// </summary>
	public static void Step (string step) {
		if (float.TryParse (step, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			Frames (seconds);
		} else if (step == "cam") {
			cameras.NextCam ();
		} else if (step == "up") {
			player.Space_Up_Down ();
		} else {
			if (trigger != null) {
				player.gameObject.SendMessage ("OnTriggerExit", trigger);
			}
			trigger = Trigger (step);
			player.gameObject.SendMessage ("OnTriggerEnter", trigger);
		}
	}

	public static Collider Trigger (string tag) {
		GameObject made = Make (tag + " trigger");
		made.tag = tag;
		return made.AddComponent<Collider> ();
	}

	static void Print (string step) {
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "{0} ({1:F2} s)", step, time));
		Console.WriteLine ("  on: " + string.Join (", ", GameObject.scene.Where (o => o.activeSelf).Select (o => o.name)));
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture,
			"  quantity {0}, constraints {1}, isUp {2}, levelcomplete {3}, levelFail {4}, timeScale {5}, slider {6}",
			pickanddropscript.quantity, player.GetComponent<Rigidbody> ().constraints, player.spaceship.GetComponent<Animator> ().GetBool ("isUp"),
			GameManager.levelcomplete, GameManager.levelFail, Time.timeScale, slider.speed.value));
		Console.WriteLine ("  passengers " + string.Join (" ", passengers.Select (p => p.transform.position)));
		Console.WriteLine ("  cars " + string.Join (" ", cars.Select (c => c.transform.position + " at " + c.movingSpeed)));
		Console.WriteLine ("  wheel " + Find ("orange wheel").transform.rotation);
	}
}
