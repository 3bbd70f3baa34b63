using UnityEngine;
using UnityEngine.UI;

public class slider : MonoBehaviour {

	/// <summary>
	/// Static and not set in this class, so it must be assigned before this Start runs.
	/// </summary>
	public static Slider speed;
	// Use this for initialization
	void Start () {
		speed.value = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
