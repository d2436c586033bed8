using UnityEngine;

/// <summary>
/// Holds the game's mood and hands it on, as changeMood with its int value, to every object.
/// </summary>
public class GameControl : MonoBehaviour {

	public moodState mood;

	void setMoodSad () {
		mood = moodState.Sad;
		foreach (GameObject go in FindObjectsOfType<GameObject>()) {
			go.SendMessage ("changeMood", (int)mood, SendMessageOptions.DontRequireReceiver);
		}
	}
}
