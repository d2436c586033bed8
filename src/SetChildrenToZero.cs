using UnityEngine;

public class SetChildrenToZero : MonoBehaviour {
	public float gcOffset;

	// Use this for initialization
	void Start () 
	{
		Vector3 temp;
		temp.z = 0;

		temp.x = transform.position.x;
		temp.y = transform.position.y - gcOffset;

		// Places the first child gcOffset below this object, with z set to 0.
		transform.GetChild(0).position = temp;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
