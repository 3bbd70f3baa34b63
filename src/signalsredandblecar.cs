/*
 * A traffic light that turns red after time seconds and green after a further time2 seconds,
 * driving only redCar and bluecar.
 */
using UnityEngine;

public class signalsredandblecar : MonoBehaviour {
	public GameObject red;
	public GameObject yellow;
	public GameObject green;
	public GameObject redCar;
	public GameObject bluecar;
	public GameObject white;
	public GameObject redgrey;
	public GameObject orange;
	public GameObject jeebblue;
	public GameObject black;
	public bool redish;
	public float time=5f;
	public float time2=10f;
	// Use this for initialization
	void Start () {
		green.SetActive (true);
		yellow.SetActive (false);
		red.SetActive (false);
		redish = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Turning red does not stop the cars here; they stop only when a collider tagged signals
		// enters this trigger.
		if (redish) {
			time-=Time.deltaTime;
			if(time<=0f){
				red.SetActive(true);
				green.SetActive(false);
				redish=false;
				
				
			}
		}
		if (!redish) {
			time2-=Time.deltaTime;
			// Once green returns, both cars are set to speed 2 every frame from then on.
			if(time2<0f){
				red.SetActive(false);
				green.SetActive(true);
				redCar.GetComponent<traffic>().movingSpeed=2f;
				
				bluecar.GetComponent<traffic>().movingSpeed=2f;
				
			}
		}
	}
	void OnTriggerEnter (Collider col){
		if (col.tag == "signals") {
			redCar.GetComponent<traffic>().movingSpeed=0f;

			bluecar.GetComponent<traffic>().movingSpeed=0f;
			
		} 
	}
}
