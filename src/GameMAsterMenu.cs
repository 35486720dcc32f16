/*
 * Runs the main menu. On start it sets the parallax scrolling at 0.01 and shows the stored record,
 * and its button methods load build indices 1 to 4.
 */
using System;

using UnityEngine;

using UnityEngine.UI;


public class GameMAsterMenu : MonoBehaviour {

    public Text highScore;
    GameObject fc;
    GameObject player;

    bool band = true;

    float[] velocidad = { 0.01f, 0.006f, 0.03f };
    // Use this for initialization
    void Start () {
        fc = GameObject.FindGameObjectWithTag("FondoCerca");
        player = GameObject.FindGameObjectWithTag("Player");

        fc.gameObject.SendMessage("run", velocidad[0]);

        band = false;

        // Any exception while showing the record is swallowed, leaving the label as it was.
        try
        {
            highScore.text = "" + PlayerPrefs.GetInt("record");
           
        }
        catch(Exception e)
        {
           
        }
     

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void AmenuMedallero()
    {
        Application.LoadLevel(2);
    }
    public void AmenuEggs()
    {
        Application.LoadLevel(3);
    }
    public void AJugar()
    {
        Application.LoadLevel(1);
    }
    public void AVampi()
    {
        Application.LoadLevel(4);
    }
}
