/*
 * Moves a platform back and forth along x only, with the same Calm-mood slowdown as platformMover,
 * but it negates direction whenever x is at or beyond either bound.
 */
using UnityEngine;

public class platformMover1 : MonoBehaviour {

	public float distance = 4.0f;
	public float speed = 3f;
	public float greenSpeed = 1.5f;
	public float greenAccel = 0.2f;
	public int direction = 1;

	private int mood;
	private float speedR;
	private float startX;

	// Use this for initialization
	void Start () {
		startX = transform.position.x;
		speedR = speed;
	}
	
	// Update is called once per frame
	void Update () {
		//GREEN mood only
		if (mood == (int)moodState.Calm)
		{
			if (speedR>greenSpeed){
				speedR -= greenAccel;
			}
		} else {
			if (speedR<speed){
				speedR+=greenAccel;
			}
		}

		//////////////////////////
		//MOVE
		//////////////////////////
		if (transform.position.x >= startX + (distance/2) || transform.position.x <= startX - (distance/2)) {
			// Because this negates, an x still outside a bound after one step flips direction
			// again on the next frame.
			direction*= -1;
		}

		transform.Translate(new Vector3(speedR * direction * Time.deltaTime, 0f, 0f));
	}

	void changeMood (int m) {
		mood = m;
	}
}
