using UnityEngine;

public class tires : MonoBehaviour {
	public static bool sped;
	/// <summary>
	/// Degrees per second about local X. 200 gives about 3.3 degrees at 60 fps.
	/// </summary>
	public int speed=200;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (sped) {
			speed=0;
		} else if (!sped) {
			speed=200;
		}
		transform.Rotate (Vector3.right * Time.deltaTime *speed);
	
	}
}
