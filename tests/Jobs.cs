/*
 * Tests that build a level scene through Example, drive it with steps and frames, and assert on
 * which objects are on, the vehicle's Rigidbody constraints, the shared statics and the traffic
 * cars' speeds. Each test starts with Example.Build or Example.NewScene, which clears the scene
 * and resets the statics, so no test depends on an earlier one. The helpers below only read that
 * state. Play turns a space-separated string into Example.Step calls, one per word.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep state in statics, so the scenes run one after another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Jobs {
	/// <summary>
	/// All four flags together, 112 | 2 | 4 | 8 = 126; the tests expect this value on the vehicle
	/// while it is held in place.
	/// </summary>
	const RigidbodyConstraints Frozen = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;

	/// <summary>
	/// Example.Find returns null for a name not in the scene, so a wrong name throws here instead
	/// of reading as off.
	/// </summary>
	static bool On (string name) {
		return Example.Find (name).activeSelf;
	}

	/// <summary>
	/// ToList takes a snapshot of the names in scene order, so a list kept before a step is not
	/// re-run after it. Objects made by Example.Trigger end in " trigger" and are left out, so
	/// entering a trigger alone does not change the list.
	/// </summary>
	static IEnumerable<string> Shown (string prefix = "") {
		return GameObject.scene.Where (o => o.activeSelf && o.name.StartsWith (prefix) && !o.name.EndsWith (" trigger")).Select (o => o.name).ToList ();
	}

	static RigidbodyConstraints Constraints () {
		return Example.player.GetComponent<Rigidbody> ().constraints;
	}

	static bool IsUp () {
		return Example.player.spaceship.GetComponent<Animator> ().GetBool ("isUp");
	}

	/// <summary>
	/// Each word is one step; a doubled space would give an empty word, which Step treats as a
	/// trigger tag.
	/// </summary>
	static void Play (string steps) {
		foreach (string step in steps.Split (' ')) {
			Example.Step (step);
		}
	}

	static void Speeds (float speed, IEnumerable<traffic> cars) {
		// Compares exact floats, so the speeds must be set to these values, not reached by
		// arithmetic.
		Assert.All (cars, car => Assert.Equal (speed, car.movingSpeed));
	}

	[Fact]
	public void LoadsTheChosenLevelAndItsCanvasAndUndoesAPause () {
		Example.Build (3);
		Assert.Equal (new [] { "Level3" }, Shown ("Level"));
		Assert.Equal (new [] { "Canvas3" }, Shown ("Canvas"));
		Time.timeScale = 0f;
		Example.Find ("Load_Scenes").SendMessage ("Start");
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void LoadsTheLowestOfSeveralChosenLevelsAndNoneWithoutAChoice () {
		Example.Build (5, 2);
		Assert.Equal (new [] { "Level2", "Canvas2" }, Shown ("Level").Concat (Shown ("Canvas")));
		Example.Build ();
		Assert.Empty (Shown ("Level").Concat (Shown ("Canvas")));
	}

	[Fact]
	public void CameraButtonTurnsOnTheNextCameraAndComesBackToTheFirst () {
		Example.Build (1);
		GameObject[] cams = Example.cameras.Cams;
		Assert.Equal (new [] { cams [0] }, cams.Where (c => c.activeSelf));
		// With four cameras, presses 1 to 5 expect cameras 1, 2, 3, 0 and 1, so the fourth press
		// wraps to the first.
		for (int press = 1; press <= 5; press++) {
			Play ("cam 0.1");
			Assert.Equal (new [] { cams [press % cams.Length] }, cams.Where (c => c.activeSelf));
		}
	}

	[Fact]
	public void SliderStartZeroesTheSliderOnItsObject () {
		Example.Build (1);
		Slider speed = Example.Find ("speed").GetComponent<Slider> ();
		speed.value = 0.5f;
		speed.gameObject.SendMessage ("Start");
		Assert.Same (speed, slider.speed);
		Assert.Equal (0f, speed.value);
	}

	[Fact]
	public void IntroShowsItsCameraAndSpeedHintThenTheMainCameraAndHud () {
		Example.Build (1);
		pickanddropscript.quantity = 2;
		Time.timeScale = 0f;
		Example.player.gameObject.SendMessage ("Start");
		Assert.Equal (0, pickanddropscript.quantity);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (On ("animatedcam") && On ("handspeed") && On ("text"));
		Assert.False (On ("canvas") || On ("maincam"));
		pickanddropscript.dropcol = false;
		// 4.9 s is 294 frames and the later 0.2 s is 12 more, so the change is expected between
		// 4.9 and 5.1 seconds after Start.
		Example.Frames (4.9f);
		Assert.False (On ("dropcollider") || On ("canvas") || On ("maincam"));
		Assert.True (On ("animatedcam"));
		pickanddropscript.dropcol = true;
		Example.Frames (0.2f);
		Assert.True (On ("dropcollider") && On ("canvas") && On ("maincam") && On ("handspeed"));
		Assert.False (On ("animatedcam"));
		Example.Frames (7f);
		Assert.False (On ("handspeed") || On ("text"));
	}

	[Fact]
	public void PickupHoldsTheVehicleUntilBothPassengersHaveWalkedAboard () {
		Example.Build (1);
		Play ("6 up pickup");
		Assert.Equal (Frozen, Constraints ());
		Assert.True (On ("actioncam"));
		Assert.False (IsUp ());
		// One frame: Math.Round(1/60 × 60) is 1.
		Example.Frames (1f / 60f);
		foreach (GameObject person in Example.passengers) {
			Assert.True (person.activeSelf && person.GetComponent<Animator> ().GetBool ("Walk"));
			// Compared as text because Vector3.ToString rounds to two decimals.
			Assert.Equal ("(-3.00, 0.00, 0.00)", person.transform.position.ToString ());
		}
		Example.Frames (1f);
		Assert.Equal (Frozen, Constraints ());
		Assert.All (Example.passengers, person => Assert.True (person.transform.position.x > -3f));
		Example.Frames (4f);
		Assert.All (Example.passengers, person => Assert.False (person.activeSelf));
		Assert.Equal (RigidbodyConstraints.None, Constraints ());
		Assert.False (On ("actioncam"));
		Assert.True (On ("maincam"));
	}

	[Fact]
	public void DropHoldsTheVehicleAndCompletesTheLevelThreeSecondsLater () {
		Example.Build (1);
		// The drop trigger is entered after the pickup, six seconds, and a press of up. The 2.9 s
		// here and the 0.2 s below place the expected completion between 2.9 and 3.1 seconds after
		// the drop.
		Play ("pickup 6 up drop 2.9");
		Assert.Equal (Frozen, Constraints ());
		Assert.True (On ("person1") && On ("person2") && On ("actioncam2"));
		Assert.False (IsUp () || GameManager.levelcomplete);
		Example.Frames (0.2f);
		Assert.True (GameManager.levelcomplete);
		Assert.Equal (Frozen, Constraints ());
	}

	[Fact]
	public void CrashFailsTheLevelFiveSecondsLaterAndStopsEveryCountdown () {
		Example.Build (1);
		// Set before the crash so the next asserts show the crash puts the scale back to 1.
		Time.timeScale = 0.5f;
		Example.Step ("collider");
		Assert.True (On ("explosion"));
		Assert.Equal (Frozen, Constraints ());
		Assert.Equal (1f, Time.timeScale);
		Example.Frames (4.9f);
		Assert.False (GameManager.levelFail);
		Example.Frames (0.2f);
		Assert.True (GameManager.levelFail);
		Assert.Equal (0f, Time.timeScale);
		// Frames still counts frames at timeScale 0, but deltaTime is 0, so anything timed by
		// deltaTime stands still.
		Example.Frames (20f);
		Assert.True (On ("handspeed"));
	}

	[Fact]
	public void DrivingHintsShowInTheirTriggersAndHideOnLeaving () {
		Example.Build (1);
		IEnumerable<string> before = Shown ();
		Example.Step ("tree");
		Assert.Equal (before, Shown ());
		Example.Step ("hand");
		Assert.True (On ("hand"));
		Example.Step ("slowdown");
		Assert.False (On ("hand"));
		Assert.True (On ("slowdowntext"));
		Animator updown = Example.player.updown.GetComponent<Animator> ();
		// Turned off first, so the later check shows that entering the bridge trigger turns it on.
		updown.enabled = false;
		Example.Step ("bridge");
		Assert.False (On ("slowdowntext"));
		Assert.True (On ("handbridge") && On ("updownbutton") && updown.enabled);
	}

	[Fact]
	public void UpDownButtonRaisesLowersAndRaisesAgainAfterAPickup () {
		Example.Build (1);
		Play ("bridge up");
		Assert.True (IsUp ());
		Assert.False (On ("handbridge"));
		Play ("up");
		Assert.False (IsUp ());
		Play ("up pickup");
		Assert.False (IsUp ());
		Play ("up");
		Assert.True (IsUp ());
	}

	[Fact]
	public void TrafficCarDrivesItsLoopFacingItsWaypointAndHoldsAtSpeedZero () {
		Example.NewScene ();
		traffic car = Example.Car ("car", 0f);
		Example.Frames (7f);
		Assert.Equal (0, car.currentindex);
		Assert.InRange (car.transform.position.z, 16f, 18f);
		// Facing -z, back toward the first waypoint: LookRotation of (0, 0, -20) gives a yaw of
		// 180 degrees, so y = sin 90° = 1 and w = 0. Abs accepts either sign of the same turn.
		Assert.Equal (1f, Math.Abs (car.transform.rotation.y), 3);
		car.movingSpeed = 0f;
		Vector3 held = car.transform.position;
		Example.Frames (1f);
		Assert.Equal (held, car.transform.position);
	}

	[Fact]
	public void WheelTurnsAboutItsXAxisUnlessStopped () {
		Example.Build (1);
		Transform wheel = Example.Find ("orange wheel").transform;
		Example.Frames (1f);
		// x = sin 100° and w = cos 100° is a net turn of 200 degrees about X after 60 frames, up
		// to whole 720 degree cycles.
		Assert.Equal (Math.Sin (100 * Math.PI / 180), wheel.rotation.x, 3);
		Assert.Equal (Math.Cos (100 * Math.PI / 180), wheel.rotation.w, 3);
		Quaternion held = wheel.rotation;
		tires.sped = true;
		Example.Frames (1f);
		Assert.Equal (held, wheel.rotation);
	}

	[Fact]
	public void LightStopsItsFourCarsAndTheWheelsOnRedAndAtItsTrigger () {
		Example.Build (1);
		// 5.1 s crosses the five second mark; the ten seconds after reach 15.1 s.
		Example.Frames (5.1f);
		Assert.True (On ("red") && !On ("green") && tires.sped);
		Speeds (0f, Example.cars);
		Example.Frames (10f);
		Assert.True (On ("green") && !On ("red") && !tires.sped);
		Speeds (3f, Example.cars);
		// This light is tested with a trigger tagged "signal", while the red and blue car light
		// further down uses "signals".
		Example.Find ("signals").SendMessage ("OnTriggerEnter", Example.Trigger ("signal"));
		Speeds (0f, Example.cars);
	}

	[Fact]
	public void FinalLightStopsItsFiveCarsButNotTheWheels () {
		Example.NewScene ();
		traffic[] cars = new [] { "orange", "black", "blue", "lightblue", "bluered" }.Select (name => Example.Car (name, 0f)).ToArray ();
		GameObject light = Example.Wire (Example.Make ("light").AddComponent<signalsfinal> ()).gameObject;
		Example.Begin ();
		Example.Frames (5.1f);
		// Unlike the light in the level scene, tires.sped is expected to stay false on red.
		Assert.True (On ("red") && !tires.sped);
		Speeds (0f, cars);
		Example.Frames (10f);
		Assert.True (On ("green"));
		Speeds (3f, cars);
		light.SendMessage ("OnTriggerEnter", Example.Trigger ("signal"));
		Speeds (0f, cars);
	}

	[Fact]
	public void RedAndBlueCarLightStopsItsCarsAtItsTriggerOnly () {
		Example.NewScene ();
		traffic[] cars = { Example.Car ("redCar", 0f), Example.Car ("bluecar", 5f) };
		GameObject light = Example.Wire (Example.Make ("light").AddComponent<signalsredandblecar> ()).gameObject;
		Example.Begin ();
		Example.Frames (5.1f);
		Assert.True (On ("red"));
		// Red alone leaves these cars at the speed of 3 set by Example.Car; only the trigger stops
		// them, and green is expected to set 2.
		Speeds (3f, cars);
		light.SendMessage ("OnTriggerEnter", Example.Trigger ("signals"));
		Speeds (0f, cars);
		Example.Frames (10f);
		Assert.True (On ("green"));
		Speeds (2f, cars);
	}
}
