// Plays the engine's part: loads one small level in code, sends Start, runs frames of Update,
// and sends the player's trigger contact and the walk animation's events.
using UnityEngine;

GameObject At (float x, float y) {
	GameObject go = new GameObject("");
	go.transform.position = new Vector3(x, y, 0);
	return go;
}
// Prints x and y with two decimals, so (1.5, -2) shows as (1.50, -2.00).
string Position (GameObject go) {
	return $"({go.transform.position.x:0.00}, {go.transform.position.y:0.00})";
}

GameControl gc = At(0, 0).AddComponent<GameControl>();
GameObject platform = At(0, 0), lift = At(6, 0), platform1 = At(12, 2), face = At(0, 8);
platform.AddComponent<platformMover>();
lift.AddComponent<platformMover>().vert = true;
platform1.AddComponent<platformMover1>();
SpriteRenderer faceRenderer = face.AddComponent<SpriteRenderer>();
SpriteSwitch faces = face.AddComponent<SpriteSwitch>();
faceRenderer.sprite = faces.neutral = new Sprite { name = "neutral" };
faces.angry = new Sprite { name = "angry" };
faces.sad = new Sprite { name = "sad" };
faces.happy = new Sprite { name = "happy" };
faces.calm = new Sprite { name = "calm" };
GameObject sadSwitch = At(4, 1), player = At(3, 1), key = At(5, -3), holder = At(8, 4), child = At(0, 0);
Renderer switchRenderer = sadSwitch.AddComponent<Renderer>();
sadSwitch.AddComponent<SadSwitchScript>().gc = gc;
player.tag = "Player";
Collider2D playerCollider = player.AddComponent<Collider2D>();
AudioSource walkSound = player.AddComponent<AudioSource>();
player.AddComponent<WalkingAudioScript>();
At(-2, 3).tag = "Respawn";
key.AddComponent<RespawnKeyOnFall>().lowestGroundObject = At(0, -1).transform;
holder.AddComponent<SetChildrenToZero>().gcOffset = 1;
holder.AddComponent<onDelInst>();
// The child is parented before the loop, so it is in place when the holder gets Start on frame 0.
child.transform.SetParent(holder.transform);

// Taken once, in creation order, so gc gets each message first. An object made after this point
// would get no messages.
GameObject[] level = GameObject.FindObjectsOfType<GameObject>();
// Frame 0 sends Start and frames 1 to 600 send Update. The report runs on frames 0, 150, 300, 450
// and 600, five lines in all.
for (int frame = 0; frame <= 600; frame++) {
	if (frame == 30) {
		// These go out before frame 30's Update pass, and stopWalk goes out before frame 200's, so
		// the walking sound reads on at frame 150 and off at frame 300.
		sadSwitch.SendMessage("OnTriggerEnter2D", playerCollider);
		player.SendMessage("playWalk");
	}
	if (frame == 200) {
		player.SendMessage("stopWalk");
	}
	foreach (GameObject go in level) {
		go.SendMessage(frame == 0 ? "Start" : "Update");
	}
	if (frame % 150 == 0) {
		System.Console.WriteLine($"frame {frame}: platform {Position(platform)} lift {Position(lift)} platform1 {Position(platform1)} key {Position(key)} child {Position(child)} mood {gc.mood} face {faceRenderer.sprite.name} switch {(switchRenderer.enabled ? "shown" : "hidden")} walking sound {(walkSound.isPlaying ? "on" : "off")}");
	}
}
