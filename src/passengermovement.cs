using UnityEngine;

/// <summary>
/// Walks a passenger through its waypoints in order, facing its way. At the last one the passenger
/// boards: quantity goes up by one and the passenger turns off.
/// </summary>
public class passengermovement : MonoBehaviour {
	public GameObject[] waypoints;
	public int currentindex=0;
	public float movingSpeed=2f;

	// Update is called once per frame
	void Update () {
		Vector3 target = waypoints [currentindex].transform.position;
		// Within 1 unit counts as reached, as for the traffic cars.
		if (Vector3.Distance (transform.position, target) > 1f) {
			transform.rotation = Quaternion.LookRotation (target - transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target, Time.deltaTime * movingSpeed);
		} else if (currentindex < waypoints.Length - 1) {
			currentindex += 1;
		} else {
			pickanddropscript.quantity += 1;
			gameObject.SetActive (false);
		}
	}
}
