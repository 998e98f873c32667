/*
 * Drives the game through Game.Load and Game.Frame, checking the two questions, level changes,
 * steering, ball audio and tile reactions. Engine state is static and outlives each Run: Load
 * clears objects, but PlayerPrefs values carry over, which OculusCameraStaysOnlyWithOculus relies
 * on when level 3 follows a level 0 answer.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	static Transform Ball => GameObject.Find("Player").transform;

	static string Run(int level, params string[] lines) {
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Game.Load(level);
		foreach (string line in lines) Game.Frame(line);
		return log.ToString();
	}

	[Fact]
	public void OculusQuestion() {
		// An empty line and a key other than Y or N leave the question open, so the level stays 0.
		Run(0, "", "X");
		Assert.Equal(0, Application.loadedLevel);
		Run(0, "Y");
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("Oculus"), Application.loadedLevel));
		Run(0, "N");
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("Oculus"), Application.loadedLevel));
	}

	[Fact]
	public void FootControllerQuestion() {
		Run(1, "Y");
		Assert.Equal(1, PlayerPrefs.GetInt("FootMoov"));
		Run(1, "N");
		Assert.Equal((0, 3), (PlayerPrefs.GetInt("FootMoov"), Application.loadedLevel));
	}

	[Fact]
	public void LoadingStartsTheGame() {
		Assert.Contains("Loading complete", Run(2));
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void OculusCameraStaysOnlyWithOculus() {
		Run(0, "N");
		Run(3);
		Assert.Null(GameObject.Find("OVRCameraController"));
		Run(0, "Y");
		Run(3);
		Assert.NotNull(GameObject.Find("OVRCameraController"));
	}

	[Fact]
	public void KeyboardSteers() {
		Run(3, "Horizontal=1 Vertical=0.5");
		Assert.Equal(new Vector3(-20, 0, -10), Ball.rigidbody.torque);
	}

	[Fact]
	public void FootControllerSteersFromTheFirstKeysBaseline() {
		// Y moves on to level 3 within that frame, so the tilt lines find FFF; the tilt then
		// shifts by -4 and +8.
		Run(1, "Y", "K tilt=10,20", "K tilt=6,28");
		Assert.Equal(new Vector3(0.02f, 0, -0.04f), Ball.rigidbody.torque);
		Run(1, "N", "K tilt=10,20", "tilt=6,28");
		Assert.Equal(new Vector3(0, 0, 0), Ball.rigidbody.torque);
	}

	[Fact]
	public void FallingLowersThePitchAndDeathRespawns() {
		Run(3, "");
		Assert.False(Ball.audio.isPlaying);
		Run(3, "ball=0,0.5,0", "ball=0,-3,0", "ball=0,-3,0");
		Assert.Equal((true, 0.98f), (Ball.audio.isPlaying, MathF.Round(Ball.audio.pitch, 5)));
		Assert.Contains("DEAD!", Run(3, "ball=0,-3,0", "ball=0,-16,0"));
		Assert.Equal((new Vector3(0, 15, 0), 1f), (Ball.position, Ball.audio.pitch));
	}

	[Fact]
	public void TilesSinkStretchAndFadeWithDistance() {
		Run(3, "");
		// Creation order gives tiles at x -2, 0 and 2, so tiles[2] is the one at x 2.
		Transform[] tiles = GameObject.all.Where(o => o.name == "Tile").Select(o => o.transform).ToArray();
		Assert.All(tiles, tile => Assert.Equal((0f, 1f), (tile.position.y, tile.localScale.y)));
		for (int frame = 0; frame < 100; frame++) Game.Frame("");
		float before = Vector3.Distance(Ball.position, tiles[2].position);
		Game.Frame("");
		float after = Vector3.Distance(Ball.position, tiles[2].position);
		// Height is expected from the distance before this frame and scale from the distance after
		// it.
		Assert.Equal((-before / 2, 1 + after / 2), (tiles[2].position.y, tiles[2].localScale.y));
		Color color = tiles[2].GetChild(0).gameObject.renderer.material.color;
		Assert.InRange(color.r, after / 3.1f, after / 2.9f);
		Assert.Equal(color.r, color.a);
		Assert.Equal((0f, 1f), (tiles[1].position.y, tiles[1].localScale.y));
	}
}
