/*
 * Moves a platform back and forth along x, or along y when vert is set, within distance/2 of where
 * it started. While mood is Calm, speedR eases down toward greenSpeed by greenAccel each frame;
 * otherwise it eases back up toward speed. changeMood sets mood.
 */
using UnityEngine;

public class platformMover : MonoBehaviour {

	public float distance = 4.0f;
	public float speed = 3f;
	public float greenSpeed = 1.5f;
	public float greenAccel = 0.2f;
	public int direction = 1;
	public bool vert;

	private int mood;
	private float speedR;
	private float startX;
	private float startY;

	// Use this for initialization
	void Start () {
		startX = transform.position.x;
		startY = transform.position.y;
		speedR = speed;
	}
	
	// Update is called once per frame
	void Update () {

		//GREEN mood only
		if (mood == (int)moodState.Calm)
		{
			// Steps are per frame and not scaled by time; with defaults speedR goes 3, 2.8 … 1.6,
			// 1.4 over eight frames, then stops.
			if (speedR>greenSpeed){
				speedR -= greenAccel;
			}
		} else {
			if (speedR<speed){
				speedR+=greenAccel;
			}
		}

		if (!vert){
			//////////////////////////
			//MOVE HORIZONTALLY
			//////////////////////////

			if (transform.position.x >= startX + (distance/2)) {
				// Setting direction outright at each bound means a platform already past an edge
				// keeps heading back instead of flipping every frame.
				direction = -1;
			} else if (transform.position.x <= startX - (distance/2)) {
				direction = 1;
			}
			
			transform.Translate(new Vector3(speedR * direction * Time.deltaTime, 0f, 0f));
		} else {
			//////////////////////////
			//MOVE VERTICALLY
			//////////////////////////

			if (transform.position.y >= startY + (distance/2)) {
				direction = -1;
			} else if (transform.position.y <= startY - (distance/2)) {
				direction = 1;
			}
			
			transform.Translate(new Vector3(0f,speedR * direction * Time.deltaTime, 0f));
		}
	}

	void changeMood (int m) {
		mood = m;
	}



}
