// The start: does the engine's part on the console. Builds each level's objects and runs one frame per input line.
using System;
using System.Linq;
using UnityEngine;

public static class Game {

	/// <summary>
	/// Reads lines until input ends, one frame each, and prints ball and tile state after every
	/// frame that leaves level 3 loaded.
	/// </summary>
	public static void Main() {
		Load(0);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Frame(line);
			if (Application.loadedLevel == 3) Print();
		}
	}

	public static void Load(int level) {
		GameObject.all.Clear();
		Application.levelToLoad = -1;
		Application.loadedLevel = level;
		Time.timeSinceLevelLoad = 0;
		if (level == 0) {
			Console.WriteLine("Oculus headset? Y/N");
			new GameObject("Question").AddComponent<UseOculus>();
		}
		if (level == 1) {
			Console.WriteLine("Foot controller? Y/N");
			new GameObject("Question").AddComponent<UseFootMoov>();
		}
		if (level == 2) new GameObject("Loading").AddComponent<LoadNextLevel>();
		if (level == 3) {
			new GameObject("OVRCameraController").AddComponent<UseTheOculus>();
			new GameObject("FFF").AddComponent<Connector>();
			GameObject ball = new GameObject("Player");
			ball.AddComponent<Rigidbody>();
			ball.AddComponent<AudioSource>();
			ball.AddComponent<Player>();
			ball.transform.position = new Vector3(0, 1, 0);
			for (int x = -2; x <= 2; x += 2) {
				GameObject tile = new GameObject("Tile");
				GameObject child = new GameObject("Object");
				child.AddComponent<Renderer>();
				// Tile and child get equal but separate copies, Vector3 being a struct; the tiles
				// stand at x -2, 0 and 2.
				tile.transform.position = child.transform.position = new Vector3(x, 0, 0);
				tile.transform.children.Add(child.transform);
				tile.AddComponent<Floor>();
			}
		}
		Send("Awake");
		Send("Start");
		// A level requested during Awake or Start loads at once, nesting Load, so Run(2) in the
		// tests ends in level 3 with no frame run.
		if (Application.levelToLoad >= 0) Load(Application.levelToLoad);
	}

	// One frame; the line holds key names, Horizontal=v, Vertical=v, tilt=x,y and ball=x,y,z.
	public static void Frame(string line) {
		Input.keysDown.Clear();
		Input.axes.Clear();
		// A blank line is a frame with no input; a repeated key counts once, the keys being a set.
		foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			string[] pair = word.Split('=');
			if (pair.Length == 1) {
				Input.keysDown.Add(word);
				continue;
			}
			// For example, ball=0,-3,0 gives 0, -3 and 0; too few values throw
			// IndexOutOfRangeException.
			float[] v = pair[1].Split(',').Select(float.Parse).ToArray();
			if (pair[0] == "tilt") {
				// Only level 3 builds FFF; in any other level Find gives null and this throws.
				Connector connector = GameObject.Find("FFF").GetComponent<Connector>();
				connector.accelerometerX = v[0];
				connector.accelerometerY = v[1];
			}
			else if (pair[0] == "ball") GameObject.Find("Player").transform.position = new Vector3(v[0], v[1], v[2]);
			else Input.axes[pair[0]] = v[0];
		}
		Send("FixedUpdate");
		Send("Update");
		Send("LateUpdate");
		// Time advances after the messages, so frame n after a load sees about 0.02·(n−1), which
		// is 0 for the first frame.
		Time.timeSinceLevelLoad += 0.02f;
		if (Application.levelToLoad >= 0) Load(Application.levelToLoad);
	}

	static void Send(string message) {
		// Iterates a snapshot, since a handler creating or destroying objects would change the
		// list under a live foreach.
		foreach (GameObject obj in GameObject.all.ToArray()) obj.SendMessage(message);
	}

	static void Print() {
		Transform ball = GameObject.Find("Player").transform;
		Console.WriteLine($"ball {ball.position} torque {ball.rigidbody.torque} pitch {ball.audio.pitch} playing {ball.audio.isPlaying}");
		foreach (Floor tile in GameObject.all.Select(o => o.GetComponent<Floor>()).Where(floor => floor != null))
			Console.WriteLine($"  tile {tile.transform.position.x}: height {tile.transform.position.y} scale {tile.transform.localScale.y} grey {tile.transform.GetChild(0).GetComponent<Renderer>().material.color.r}");
	}
}
