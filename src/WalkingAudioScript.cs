using UnityEngine;

public class WalkingAudioScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Both methods act on this object's AudioSource. Play restarts the clip.
	/// </summary>
	void playWalk(){
		Debug.Log ("SQUISH!!!");
		gameObject.audio.Play();
	}

	void stopWalk(){
		Debug.Log ("No more squish");
		gameObject.audio.Stop ();
	}
}
