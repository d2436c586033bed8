/*
 * Sets this object's SpriteRenderer to one of five assigned sprites, chosen by an integer mood
 * code passed to changeMood.
 */
using UnityEngine;


public class SpriteSwitch : MonoBehaviour {

	public Sprite neutral;
	public Sprite angry;
	public Sprite sad;
	public Sprite happy;
	public Sprite calm;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void changeMood (int mood) {
		SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer>();

		// Angry, Sad, Happy and Calm match moodState values 1 to 4, and case 5 selects neutral;
		// any other int leaves the current sprite in place.
		switch (mood) {
		case 5:
			spriteRenderer.sprite = neutral;
			break; 
		case (int)moodState.Angry:
			spriteRenderer.sprite = angry;
			break; 
		case (int)moodState.Sad:
			spriteRenderer.sprite = sad;
			break; 
		case (int)moodState.Happy:
			spriteRenderer.sprite = happy;
			break; 
		case (int)moodState.Calm:
			spriteRenderer.sprite = calm;
			break; 
		}

	}

}
