/*
 * Turns on the level object and the matching canvas picked by the first set flag among
 * levels.Level1 to levels.Level10 when the object wakes. Awake runs two if-else chains in the same
 * order, one over the Level fields and one over CanvasToLoad, so both choose the same level
 * number. Start then sets the global time scale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Load_Scenes : MonoBehaviour 
{

    public GameObject Level1;
    public GameObject Level2;
    public GameObject Level3;
    public GameObject Level4;
    public GameObject Level5;
    public GameObject Level6;
    public GameObject Level7;
    public GameObject Level8;
    public GameObject Level9;
    public GameObject Level10;
    /// <summary>
    /// Level n uses index n-1, so Level3 turns on element 2; the array needs at least as many
    /// entries as the highest level whose flag is set.
    /// </summary>
    public GameObject[] CanvasToLoad;

    public void Awake()
    {
        // Only the first true flag counts: if Level2 and Level5 are both true, only Level2 is
        // turned on. If no flag is true, nothing is turned on.
        if (levels.Level1)
        {
            Level1.SetActive(true);
        }

    else if (levels.Level2)
        {
            Level2.SetActive(true);
        }

    else if (levels.Level3)
        {
            Level3.SetActive(true);
        }

    else if (levels.Level4)
        {
            Level4.SetActive(true);
        }

       else if (levels.Level5)
        {
            Level5.SetActive(true);
        }

        else if (levels.Level6)
        {
            Level6.SetActive(true);
        }

        else if (levels.Level7)
        {
            Level7.SetActive(true);
        }

        else if (levels.Level8)
        {
            Level8.SetActive(true);
        }

        else if (levels.Level9)
        {
            Level9.SetActive(true);
        }

        else if (levels.Level10)
        {
            Level10.SetActive(true);
        }

        // Keeps the same order as the chain above, so the canvas that turns on matches the level
        // object.
        if (levels.Level1)
        {
            CanvasToLoad[0].SetActive(true);
        }

        else if (levels.Level2)
        {
            CanvasToLoad[1].SetActive(true);
        }

        else if (levels.Level3)
        {
            CanvasToLoad[2].SetActive(true);
        }

        else if (levels.Level4)
        {
            CanvasToLoad[3].SetActive(true);
        }

        else if (levels.Level5)
        {
            CanvasToLoad[4].SetActive(true);
        }

        else if (levels.Level6)
        {
            CanvasToLoad[5].SetActive(true);
        }

        else if (levels.Level7)
        {
            CanvasToLoad[6].SetActive(true);
        }

        else if (levels.Level8)
        {
            CanvasToLoad[7].SetActive(true);
        }

        else if (levels.Level9)
        {
            CanvasToLoad[8].SetActive(true);
        }

        else if (levels.Level10)
        {
            CanvasToLoad[9].SetActive(true);
        }
    }

       private void Start() {

        // Time.timeScale is global and survives scene loads, so a value left by earlier code, such
        // as 0, is reset to normal speed here.
        Time.timeScale = 1.0f; 

       }

       private void Update()
       {

       }

    
}
