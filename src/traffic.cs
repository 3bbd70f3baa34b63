/*
 * Moves its object around the waypoints array in a loop at movingSpeed units per second.
 */
using UnityEngine;

public class traffic : MonoBehaviour {
	public GameObject[] waypoints;
	public int currentindex=0;
	public float movingSpeed;
	public bool WalkRandom=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (WalkRandom) {
			float distance = Vector3.Distance (transform.position, waypoints [currentindex].transform.position);
			if (distance > 1f) {
				Quaternion rotation = Quaternion.LookRotation (waypoints [currentindex].transform.position - transform.position);
				// Slerp clamps its factor to 1, so at 60 fps, where deltaTime*200 is about 3.3,
				// the car turns to face the waypoint at once.
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 200f);
				transform.position = Vector3.MoveTowards (transform.position, waypoints [currentindex].transform.position, Time.deltaTime * movingSpeed);
			}

			if (distance <= 1f) {
				// Within 1 unit the index advances, wrapping from the last waypoint back to 0.
				if (currentindex < waypoints.Length - 1) {
					currentindex += 1;
				} else {
					currentindex = 0;
				}
			}
		}
	}

}
