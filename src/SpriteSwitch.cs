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


	/// <summary>
	/// Mood 5 selects neutral and 1 to 4 select the others. Any other value leaves the current
	/// sprite unchanged.
	/// </summary>
	void changeMood (int mood) {
		SpriteRenderer GO = gameObject.GetComponent<SpriteRenderer>();

		switch (mood) {
		case 5:
			GO.sprite = neutral;
			break; 
		case 1:
			GO.sprite = angry;
			break; 
		case 2:
			GO.sprite = sad;
			break; 
		case 3:
			GO.sprite = happy;
			break; 
		case 4:
			GO.sprite = calm;
			break; 
		}

	}

}
