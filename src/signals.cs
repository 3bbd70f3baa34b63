/*
 * Runs one green-to-red-to-green cycle of a traffic light and sets the speed of four traffic cars,
 * and the static tires.sped flag, to match.
 */
using UnityEngine;

public class signals : MonoBehaviour {
	public GameObject red;
	public GameObject yellow;
	public GameObject green;
	public GameObject orange;
	public GameObject black;
	public GameObject blue;
	public GameObject bluered;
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
		// After time seconds, 5 by default, the light turns red, the cars stop and the tires stop
		// spinning; redish going false moves the countdown over to time2.
		if (redish) {
			time-=Time.deltaTime;
			if(time<=0f){
				red.SetActive(true);
				green.SetActive(false);
				redish=false;
				orange.GetComponent<traffic>().movingSpeed=0f;
				black.GetComponent<traffic>().movingSpeed=0f;
				blue.GetComponent<traffic>().movingSpeed=0f;
				bluered.GetComponent<traffic>().movingSpeed=0f;
				tires.sped=true;

				
			}
		}
		if (!redish) {
			time2-=Time.deltaTime;
			// redish is not set back to true, so once time2 runs out this branch repeats every
			// frame and holds the cars at speed 3.
			if(time2<0f){
				red.SetActive(false);
				green.SetActive(true);
				orange.GetComponent<traffic>().movingSpeed=3f;
				black.GetComponent<traffic>().movingSpeed=3f;
				blue.GetComponent<traffic>().movingSpeed=3f;
				bluered.GetComponent<traffic>().movingSpeed=3f;
				tires.sped=false;
			}
		}
	}
	void OnTriggerEnter (Collider col){
		if (col.tag == "signal") {
			orange.GetComponent<traffic>().movingSpeed=0f;
			black.GetComponent<traffic>().movingSpeed=0f;
			blue.GetComponent<traffic>().movingSpeed=0f;
			bluered.GetComponent<traffic>().movingSpeed=0f;
		} 
	}
}
