// The start: saves the "Level" (1 to 3) as the level menu would, builds that level's scene and plays it.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds one level's objects in the stub engine and keeps those that Main and the tests inspect;
/// Engine.Reset in the constructor drops all earlier objects.
/// </summary>
public class Scene {
	public GameObject message, panel, arrow, traffic, wall, moss, extra, car, pickup, drop;
	public GameObject[] cars = new GameObject[3], sets = new GameObject[3];
	public Collider carCollider;

	/// <summary>
	/// The parent is set first, so the position setter stores x and z as offsets from it, and they
	/// end up as world positions.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, float x = 0, float z = 0) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent?.transform;
		o.transform.position = new Vector3(x, 0, z);
		return o;
	}

	/// <summary>
	/// A non-null next makes a pickup that leads to it; a null next makes the last target, a drop.
	/// Each sits at x 20 with a radius-3 collider and a Marker child.
	/// </summary>
	static GameObject Target (GameObject set, float z, GameObject next) {
		GameObject o = Make(next ? "Pickup" : "Drop", set, 20, z);
		o.AddComponent<Renderer>();
		o.AddComponent<SphereCollider>().radius = 3;
		Make("Marker", o);
		LevelObjectives objective = o.AddComponent<LevelObjectives>();
		objective.NextTarget = next;
		objective.isLatTraget = !next;
		if (!next) objective.Enum_Vlaue = LevelObjectives.SelectAnimations.Drop;
		return o;
	}

	/// <summary>
	/// Components' Awake and Start wait for the first Engine.Frame, so every field set below is in
	/// place before they run.
	/// </summary>
	public Scene (int level) {
		Engine.Reset();
		PlayerPrefs.SetInt("Level", level);
		GameController controller = Make("GameController").AddComponent<GameController>();
		message = controller.NextObjective_Message = Make("NextObjective_Message");
		panel = controller.LevelCompleted_Panel = Make("LevelCompleted_Panel");
		message.SetActive(false);
		panel.SetActive(false);
		arrow = Make("Arrow");
		// The arrow shares this array: level n's pickup goes to index 2n-2 and its drop to 2n-1.
		GameObject[] targets = arrow.AddComponent<LookAt_Script>().lookAtDestination = new GameObject[6];
		Make("Level_Cargo").AddComponent<Level_Cargo>().Level_Objectives = sets;
		Make("VehicleSelection").AddComponent<VehicleSelection>().Level_Car = cars;
		for (int i = 0; i < 3; i++) {
			sets[i] = Make("Objectives" + (i + 1));
			// The drop is built first so the pickup can take it as its next target.
			targets[2 * i + 1] = Target(sets[i], 20, null);
			targets[2 * i] = Target(sets[i], 0, targets[2 * i + 1]);
			targets[2 * i + 1].SetActive(false);
			cars[i] = Make("Car" + (i + 1));
			cars[i].AddComponent<Rigidbody>();
			// Built before the wheels and the moss, it is child 0, which carCollider reads below.
			GameObject collision = Make("CARCollision", cars[i]);
			collision.tag = "CARCollision";
			collision.AddComponent<SphereCollider>().radius = 2;
			RotationForWheel wheels = cars[i].AddComponent<RotationForWheel>();
			wheels.wheeelarray = new[] { Make("Wheel", cars[i], -1), Make("Wheel", cars[i], 1) };
			wheels.Wheeeel = wheels.wheeelarray[0];
		}
		// Level 2 takes cars[1], targets[2] and targets[3]; a level outside 1 to 3 throws.
		car = cars[level - 1];
		carCollider = car.transform.GetChild(0).GetComponent<SphereCollider>();
		pickup = targets[2 * level - 2];
		drop = targets[2 * level - 1];
		// At speed 5 and 0.1 s frames, traffic moves 0.5 a frame from z -40 toward z 40, through
		// the car at the origin.
		traffic = Make("Traffic", null, 0, -40);
		hoMove path = traffic.AddComponent<hoMove>();
		path.waypoints = new[] { Make("Waypoint", null, 0, 40).transform };
		path.speed = 5;
		traffic.AddComponent<Traffic_RayCast>().tag = "CARCollision";
		wall = Make("Wall");
		wall.AddComponent<coliisionscript>();
		moss = Make("Moss", car);
		moss.tag = "moss";
		GameObject road = Make("Road"), props = Make("Props", road);
		Make("Sign", props);
		extra = Make("Extra", props);
		road.AddComponent<enableComponent>();
		Make("BackButton").AddComponent<StartAppBackPlugin>();
	}

	public void Frames (int count) { for (int i = 0; i < count; i++) Engine.Frame(); }

	/// <summary>
	/// The stub has no trigger physics, so the car is placed on the target and the message is sent
	/// by hand.
	/// </summary>
	public void Reach (GameObject target) {
		car.transform.position = target.transform.position;
		target.SendMessage("OnTriggerEnter", carCollider);
		Engine.Frame();
	}

	/// <summary>
	/// Engine.Frame clears released keys at its end, so Escape counts for this one frame only.
	/// </summary>
	public void Escape () {
		Input.released.Add(KeyCode.Escape);
		Engine.Frame();
	}

	static void Main (string[] args) {
		Scene s = new Scene(args.Length > 0 ? int.Parse(args[0]) : 1);
		RotationForWheel wheels = s.car.GetComponent<RotationForWheel>();
		wheels.Wheeeel.transform.localEulerAngles = new Vector3(30, 15, 5);
		s.Frames(60);
		Console.WriteLine($"Active: {s.cars.Single(c => c.activeSelf)}, {s.sets.Single(o => o.activeSelf)}; Extra shown: {s.extra.activeSelf}");
		Console.WriteLine($"Wheels at {string.Join(" ", wheels.wheeelarray.Select(w => w.transform.localEulerAngles))}");
		Console.WriteLine($"Traffic stopped at {s.traffic.transform.position}; arrow at {s.arrow.transform.localEulerAngles}");
		s.Reach(s.pickup);
		Console.WriteLine($"Message: {s.message.activeSelf}; drop: {s.drop.activeSelf}; arrow at {s.arrow.transform.localEulerAngles}");
		s.Reach(s.drop);
		s.Frames(20);
		Console.WriteLine($"Car frozen: {s.car.GetComponent<Rigidbody>().isKinematic}; panel: {s.panel.activeSelf}; traffic at {s.traffic.transform.position}");
		s.wall.SendMessage("OnCollisionEnter", new Collision { gameObject = s.moss });
		s.Escape();
		s.Escape();
		s.Frames(30);
		Console.WriteLine($"Moss parent: {s.moss.transform.parent?.name ?? "none"}; quit: {Application.hasQuit}; scene: {Application.loadedLevelName}");
	}
}
