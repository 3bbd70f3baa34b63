/*
 * Works like the one-cycle traffic light in signals, but drives five traffic cars, including
 * lightblue, and does not touch the tires flag.
 */
using UnityEngine;

public class signalsfinal : MonoBehaviour {
	public GameObject red;
	public GameObject yellow;
	public GameObject green;
	public GameObject orange;
	public GameObject black;
	public GameObject blue;
	public GameObject lightblue;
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
		if (redish) {
			time-=Time.deltaTime;
			// With the defaults of 5 and 10, the light turns red 5 seconds in and green again 10
			// seconds later, about 15 seconds from the start.
			if(time<=0f){
				red.SetActive(true);
				green.SetActive(false);
				redish=false;
				
				orange.GetComponent<traffic>().movingSpeed=0f;
				black.GetComponent<traffic>().movingSpeed=0f;
				blue.GetComponent<traffic>().movingSpeed=0f;
				bluered.GetComponent<traffic>().movingSpeed=0f;
				lightblue.GetComponent<traffic>().movingSpeed=0f;
			}
		}
		if (!redish) {
			time2-=Time.deltaTime;
			if(time2<0f){
				red.SetActive(false);
				green.SetActive(true);
				orange.GetComponent<traffic>().movingSpeed=3f;
				black.GetComponent<traffic>().movingSpeed=3f;
				blue.GetComponent<traffic>().movingSpeed=3f;
				bluered.GetComponent<traffic>().movingSpeed=3f;
				lightblue.GetComponent<traffic>().movingSpeed=3f;
			}
		}
	}
	/// <summary>
	/// A collider tagged signal stops all five cars at once; once time2 has run out, the next
	/// Update sets them back to 3.
	/// </summary>
	void OnTriggerEnter (Collider col){
		if (col.tag == "signal") {
			orange.GetComponent<traffic>().movingSpeed=0f;
			black.GetComponent<traffic>().movingSpeed=0f;
			blue.GetComponent<traffic>().movingSpeed=0f;
			bluered.GetComponent<traffic>().movingSpeed=0f;
			lightblue.GetComponent<traffic>().movingSpeed=0f;
		} 
	}
}
