/*
 * Drives one passenger pick-up and drop-off run for the object it sits on, which needs a
 * Rigidbody. Start puts the cameras and UI into their opening state. Update runs countdowns for
 * the intro camera, the speed hint, level completion and level failure, and places the passengers
 * once a pickup is flagged. OnTriggerEnter reacts by tag: pickup and drop freeze the body, drop
 * also sets complete, and an obstacle sets blast. The static quantity releases the freeze when it
 * reaches 2, and Space_Up_Down uses the shared upOrDown field to raise and lower the spaceship.
 */
using UnityEngine;

public class pickanddropscript : MonoBehaviour {
	private bool passMove;
	public GameObject actioncam;
	public GameObject actioncam2;
	public GameObject maincam;
	public GameObject animatedcam;
	public GameObject[] passengers;
	public bool drop;
	public GameObject spaceship;
	public GameObject explosion;
	public GameObject hand;
	public GameObject handbridge;
	public GameObject slowdowntext;
	public GameObject handspeed;
	public static bool speedhand;
	public GameObject person1;
	public GameObject person2;
	public GameObject updown;
	public GameObject updownbutton;
	public GameObject canvas;
	/// <summary>
	/// 0 means the spaceship is down and 1 means up; Space_Up_Down flips it, and the pickup and
	/// drop triggers put it back to 0.
	/// </summary>
	int upOrDown;
	public bool blast;
	public bool complete;
	public GameObject text;
	public GameObject dropcollider;
	public static bool dropcol;
	public float timer=5.0f;
	public float timecomplete=3.0f;
	public float timerstartcam=5f;
	public float timesliderspeed=12f;
	// Use this for initialization
	public static int quantity=0;
	void Start () {
		Time.timeScale =1f ;
		// quantity is static and keeps its value across a scene reload, so it is cleared here;
		// timeScale is also reset because the fail path leaves it at 0.
		quantity = 0;
		handbridge.SetActive (false);
		handspeed.SetActive (true);
		text.SetActive (true);
		dropcollider.SetActive (true);
		dropcol = true;
		updownbutton.SetActive (false);
		slowdowntext.SetActive (false);
		person1.SetActive (false);
		person2.SetActive (false);
		canvas.SetActive (false);
	
		hand.SetActive (false);
		animatedcam.SetActive (true);
		maincam.SetActive (false);
		blast = false;
		explosion.SetActive (false);
		actioncam.SetActive (false);
		actioncam2.SetActive (false);
		maincam.SetActive (false);


	}
	
	// Update is called once per frame
	void Update () {
		// dropcol is static, so other scripts can switch the drop collider; this copies its value
		// onto the object every frame.
		if (dropcol == true) {
			dropcollider.SetActive (true);
		} else if (dropcol == false) {
			dropcollider.SetActive (false);
		}
		timesliderspeed -= Time.deltaTime;
		if (timesliderspeed <= 0f) {
			handspeed.SetActive(false);
			text.SetActive(false);
		}
		if (complete) {
			timecomplete-=Time.deltaTime;
			if(timecomplete<=0f){
				GameManager.levelcomplete=true;
			}
		}

		// After 5 seconds the intro camera hands over to the main camera and the canvas appears;
		// this branch then repeats every frame.
		timerstartcam -= Time.deltaTime;
		if (timerstartcam <= 0f) {
		
			canvas.SetActive (true);
			maincam.SetActive (true);
			animatedcam.SetActive (false);
		}

		// A blast from an obstacle allows timer seconds, 5 by default, before the fail flag is
		// raised and time stops.
		if (blast) {
			timer-=Time.deltaTime;
			if(timer<=0f){
				GameManager.levelFail=true;
				Time.timeScale=0f;
			}
		}
		if (quantity == 2) {
			actioncam.SetActive (false);
			maincam.SetActive (true);
			gameObject.GetComponent<Rigidbody> ().constraints=RigidbodyConstraints.None;
			// Released once, so a later freeze at the drop point holds.
			quantity = 0;
		}
		if (drop) {
			foreach (GameObject person in passengers) {
				
				person.SetActive (true);
				person.GetComponent<Animator> ().SetBool ("Walk", true);
				// Needs active objects tagged pickedup and droppoint; each passenger appears 3
				// units along -X from the pickup object.
				person.transform.position =
					GameObject.FindGameObjectWithTag ("pickedup").transform.position + new Vector3 (-3f, 0f, 0f);
				
				person.GetComponent<passengermovement> ().waypoints [0] = GameObject.FindGameObjectWithTag ("droppoint");
			}
			drop = false;
		}

	
	}

	void OnTriggerEnter (Collider col) {
		if (col.tag == "pickup") {
		
			maincam.SetActive (false);
			actioncam.SetActive (true);
			spaceship.GetComponent<Animator> ().SetBool ("isUp", false);
			upOrDown=0;
			// Calls the passengers: the next Update places them and they walk to "droppoint".
			drop=true;
		
			// All position axes are frozen so the vehicle holds still at the stop until quantity
			// reaches 2.
			gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;

		} 
		else if (col.tag == "hand") {
			hand.SetActive (true);

		}else if (col.tag=="drop") {
			
			gameObject.GetComponent<Rigidbody> ().constraints= RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;

			maincam.SetActive (false);
			spaceship.GetComponent<Animator> ().SetBool ("isUp",false);
			upOrDown=0;
			person1.SetActive (true);
			person2.SetActive (true);
			// Level completion follows timecomplete seconds later in Update.
			complete=true;
			actioncam2.SetActive (true);



		} else if (col.tag=="bridge"){
				handbridge.SetActive (true);
				updownbutton.SetActive (true);

		} else if (col.tag=="collider"){
			blast=true;
			explosion.SetActive(true);
			gameObject.GetComponent<Rigidbody> ().constraints= RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
			Time.timeScale=1.0f;

		} else if (col.tag=="slowdown"){
			slowdowntext.SetActive (true);

		}

	
	}
	/// <summary>
	/// Any trigger exit, whatever its tag, runs these resets.
	/// </summary>
	void OnTriggerExit (Collider col){
		updown.GetComponent<Animator> ().enabled = true;
		hand.SetActive (false);
		slowdowntext.SetActive (false);
	}
	public void Space_Up_Down(){
		if (upOrDown==0) {
			spaceship.GetComponent<Animator> ().SetBool ("isUp",true);
			upOrDown=1;
			handbridge.SetActive(false);
			
		} else if (upOrDown==1) {
			spaceship.GetComponent<Animator> ().SetBool ("isUp",false);
			upOrDown=0;
			
		}
	}

}
