/*
 * Sets up the run scene and handles its buttons. The first mouse click sends the start messages: a
 * 'run' message with speed 0.02 to the FondoCerca object, and inicioClones, inicioClonesF and
 * inicioClonesH to the objects tagged Clones, ClonesF and ClonesH. The same click sends animCorre
 * to the player. The public methods reload the scene, return to scene 0 or toggle sound.
 */
using System;

using UnityEngine;

using UnityEngine.UI;


public class GameMAster : MonoBehaviour {



    GameObject fc;
    GameObject mp;

    GameObject clones;
    GameObject clonesF;
    GameObject clonesH;

    GameObject player;
    GameObject vol;

    /// <summary>
    /// Cleared after the first click, so later clicks never resend the start messages.
    /// </summary>
    bool band = true;

    float[] velocidad = { 0.02f, 0.004f, 0.05f };
    void Start () {
        fc = GameObject.FindGameObjectWithTag("FondoCerca");

        clones = GameObject.FindGameObjectWithTag("Clones");
        clonesF = GameObject.FindGameObjectWithTag("ClonesF");
        clonesH = GameObject.FindGameObjectWithTag("ClonesH");

        player = GameObject.FindGameObjectWithTag("Player");

        vol = GameObject.FindGameObjectWithTag("Volume");
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0) && band)
        {

            fc.gameObject.SendMessage("run", velocidad[0]);

            clones.gameObject.SendMessage("inicioClones");
            clonesF.gameObject.SendMessage("inicioClonesF");
            clonesH.gameObject.SendMessage("inicioClonesH");


            // A failure reaching the player is only logged, so band is still cleared below and the
            // start runs once.
            try
            {
                player.gameObject.SendMessage("animCorre");
            }
            catch(Exception e)
            {
                Debug.Log("Paralac de menu inicio");
            }
           
            band = false;
        }
       
    }

    /// <summary>
    /// timeScale goes back to 1 because the game's end leaves it at 0, and the setting outlives the
    /// scene load.
    /// </summary>
    public void Areload()
    {
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1f;
    }

    public void AmenuPrincipal()
    {
        Application.LoadLevel(0);
        Time.timeScale = 1f;
    }

    public void Ssonido()
    {
        // The 'vol' pref flips between 0 (audio playing) and 1 (audio paused). Any other stored
        // value changes nothing, but volChange is still sent.
        if (PlayerPrefs.GetInt("vol") == 0)
        {

            PlayerPrefs.SetInt("vol", 1);
            AudioListener.pause = true;
        }
        else if (PlayerPrefs.GetInt("vol") == 1)
        {
            PlayerPrefs.SetInt("vol", 0);
            AudioListener.pause = false;
        }

        vol.gameObject.SendMessage("volChange");

    }


}
