using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class camevents : MonoBehaviour {

     
	// Use this for initialization
  public GameObject[] Cams;

  public int Index;

	void Start () {
      Index = 0;
      Cams[Index].SetActive(true);
	}


	
	// Update is called once per frame
	void Update () {
       Cams[Index].SetActive(true);


     // Sends the index back to the first camera once it reaches 4.
     if (Index == 4) { 
       
       Index = 0;

     }

    }

    /// <summary>
    /// The next camera is turned on before the current one is turned off.
    /// </summary>
    public void NextCam(){
       Index++;
       Cams[Index].SetActive(true);
       Cams[Index-1].SetActive(false);


     }




 


}
