/*
 * Checks the scripts with xUnit by building small scenes on the stub engine, sending Start,
 * Update, changeMood and trigger messages by name, then asserting positions, sprites, mood,
 * renderer state and sound. Every object joins one static scene list that is never cleared, so
 * objects from earlier tests stay findable by tag or type later.
 */
using System;
using UnityEngine;
using Xunit;

// One class, so the tests, which share the stand-in's scene, run one at a time.
public class ScriptTests {

	// How far a platform has gone from the origin along its one axis.
	static float Along (GameObject platform) {
		// Adding x and y works because each platform starts at the origin and moves along one axis
		// only. The lift at (0, 1.5) gives 1.5.
		return platform.transform.position.x + platform.transform.position.y;
	}

	// Units a second in the last of ten frames.
	static float SpeedAfterTenFrames (GameObject platform) {
		// before keeps the position from ahead of the tenth Update, so only that frame's step
		// counts. A step of 0.028 gives 0.028 / 0.02 = 1.4, and Abs drops the direction.
		float before = 0;
		for (int frame = 0; frame < 10; frame++) {
			before = Along(platform);
			platform.SendMessage("Update");
		}
		return Math.Abs(Along(platform) - before) / Time.deltaTime;
	}

	[Fact]
	public void PlatformsSwingOverDistanceAndEaseToGreenSpeedInMoodFour () {
		GameObject[] platforms = { new GameObject("platform"), new GameObject("lift"), new GameObject("platform1") };
		platforms[0].AddComponent<platformMover>();
		platforms[1].AddComponent<platformMover>().vert = true;
		platforms[2].AddComponent<platformMover1>();
		foreach (GameObject platform in platforms) {
			platform.SendMessage("Start");
			float least = 0, most = 0;
			for (int frame = 0; frame < 300; frame++) {
				platform.SendMessage("Update");
				least = Math.Min(least, Along(platform));
				most = Math.Max(most, Along(platform));
			}
			Assert.InRange(least, -2.1f, -1.9f);
			Assert.InRange(most, 1.9f, 2.1f);
			// This is true only for the lift, whose x must stay 0. Each other platform must end
			// with x away from 0.
			Assert.Equal(platform.name == "lift", platform.transform.position.x == 0);

			// Ten frames at each mood give the speed time to settle before it is read: about 1.4 a
			// second for mood 4 and about 3.1 for mood 2.
			platform.SendMessage("changeMood", 4);
			Assert.InRange(SpeedAfterTenFrames(platform), 1.3f, 1.5f);
			platform.SendMessage("changeMood", 2);
			Assert.InRange(SpeedAfterTenFrames(platform), 2.9f, 3.3f);
		}
	}

	[Fact]
	public void FaceShowsTheSpriteOfEachMoodAndKeepsItForOthers () {
		GameObject face = new GameObject("face");
		SpriteRenderer spriteRenderer = face.AddComponent<SpriteRenderer>();
		SpriteSwitch s = face.AddComponent<SpriteSwitch>();
		Sprite[] sprites = { s.neutral = new Sprite(), s.angry = new Sprite(), s.sad = new Sprite(), s.happy = new Sprite(), s.calm = new Sprite() };
		for (int mood = 5; mood >= 0; mood--) {
			face.SendMessage("changeMood", mood);
			// Math.Max(mood, 1) % 5 maps 5 to neutral and 1 to 4 to their own sprites. It maps 0
			// to index 1, so mood 0 must leave the angry sprite set by mood 1.
			Assert.Same(sprites[Math.Max(mood, 1) % 5], spriteRenderer.sprite);
		}
	}

	[Fact]
	public void KeyRespawnsOnlyOnceBelowGround () {
		new GameObject("respawn") { tag = "Respawn" }.transform.position = new Vector3(1, 5, 0);
		GameObject key = new GameObject("key");
		key.AddComponent<RespawnKeyOnFall>().lowestGroundObject = new GameObject("ground").transform;
		key.SendMessage("Start");
		key.SendMessage("Update");
		// A key level with the ground counts as not fallen, so it stays at the origin.
		Assert.Equal(new Vector3(0, 0, 0), key.transform.position);
		key.transform.position = new Vector3(3, -0.5f, 0);
		key.SendMessage("Update");
		// Once below the ground's y, the key goes one unit above the respawn point, so (1, 5)
		// becomes (1, 6).
		Assert.Equal(new Vector3(1, 6, 0), key.transform.position);
	}

	[Fact]
	public void FirstChildGoesGcOffsetBelow () {
		GameObject parent = new GameObject("parent"), child = new GameObject("child");
		parent.transform.position = new Vector3(2, 3, 4);
		parent.AddComponent<SetChildrenToZero>().gcOffset = 1.5f;
		child.transform.SetParent(parent.transform);
		parent.SendMessage("Start");
		// x is kept, y is 3 - 1.5, and z becomes 0.
		Assert.Equal(new Vector3(2, 1.5f, 0), child.transform.position);
	}

	[Fact]
	public void PlayerOnSadSwitchMakesFaceSadAndHidesSwitchThroughCooldown () {
		GameControl gc = new GameObject("gc").AddComponent<GameControl>();
		GameObject face = new GameObject("face"), sadSwitch = new GameObject("switch");
		SpriteRenderer spriteRenderer = face.AddComponent<SpriteRenderer>();
		Sprite sad = face.AddComponent<SpriteSwitch>().sad = new Sprite();
		Renderer switchRenderer = sadSwitch.AddComponent<Renderer>();
		sadSwitch.AddComponent<SadSwitchScript>().gc = gc;
		Collider2D player = new GameObject("player") { tag = "Player" }.AddComponent<Collider2D>();

		sadSwitch.SendMessage("OnTriggerEnter2D", new GameObject("rock").AddComponent<Collider2D>());
		Assert.Equal(moodState.Neutral, gc.mood);

		sadSwitch.SendMessage("OnTriggerEnter2D", player);
		Assert.Equal(moodState.Sad, gc.mood);
		Assert.Same(sad, spriteRenderer.sprite);
		// The mood is reset by hand so the second trigger shows whether the switch reacts. It
		// stays hidden through 499 Updates, ignores the player then, and shows again on the 500th.
		gc.mood = moodState.Neutral;
		for (int frame = 1; frame < 500; frame++) {
			sadSwitch.SendMessage("Update");
			Assert.False(switchRenderer.enabled);
		}
		sadSwitch.SendMessage("OnTriggerEnter2D", player);
		Assert.Equal(moodState.Neutral, gc.mood);
		sadSwitch.SendMessage("Update");
		Assert.True(switchRenderer.enabled);
	}

	[Fact]
	public void PlayWalkPlaysTheSoundAndStopWalkStopsIt () {
		GameObject player = new GameObject("player");
		AudioSource audio = player.AddComponent<AudioSource>();
		player.AddComponent<WalkingAudioScript>();
		player.SendMessage("playWalk");
		Assert.True(audio.isPlaying);
		player.SendMessage("stopWalk");
		Assert.False(audio.isPlaying);
	}
}
