/*
 * Teleports this object back to the Respawn-tagged object's pose when it falls below a ground
 * reference, looking up that respawn point every frame.
 */
using UnityEngine;

public class RespawnKeyOnFall : MonoBehaviour {
    public Transform lowestGroundObject;
    public Transform respawnPosition;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	    respawnPosition = GameObject.FindGameObjectWithTag("Respawn").transform;
		if ( transform.position.y < lowestGroundObject.position.y ) {
			Respawn();
		}
	}

	public void Respawn() {
		transform.rotation = respawnPosition.rotation;
		transform.position = respawnPosition.position;
		transform.position += Vector3.up;
		// Keeps the facing direction but turns the object about it so its up points toward world
		// up.
		transform.rotation = Quaternion.LookRotation(transform.forward, Vector3.up);
	}
}
