using UnityEngine;
using UnityEngine.UI;

public class slider : MonoBehaviour {

	/// <summary>
	/// The speed Slider on this object, set in Start.
	/// </summary>
	public static Slider speed;
	// Use this for initialization
	void Start () {
		speed = GetComponent<Slider> ();
		speed.value = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
