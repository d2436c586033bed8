/*
 * A player touching this trigger sends setMoodSad to the game control, then hides the renderer for
 * 500 frames, during which further touches do nothing.
 */
using UnityEngine;

public class SadSwitchScript : MonoBehaviour {

	public GameControl gc;
	private int cooldown= 0;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (cooldown > 0) {
			cooldown--;
		}

		if (cooldown>0)
		{
			renderer.enabled = false;
		}
		else
		{
			renderer.enabled = true;
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag=="Player"){
			Debug.Log("SAD",other);
			if (cooldown==0)
			{
				gc.SendMessage ("setMoodSad");
				cooldown = 500;
			}
		}
	}
}
