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

    }

    /// <summary>
    /// The next camera is turned on before the current one is turned off. After the last camera
    /// it comes back to the first.
    /// </summary>
    public void NextCam(){
       int last = Index;
       Index = (Index + 1) % Cams.Length;
       Cams[Index].SetActive(true);
       Cams[last].SetActive(false);


     }




 


}
