/*
 * Shows sprite m1 when PlayerPrefs key "medalla"+Id holds Id. A missing key reads 0, so Id 0
 * always matches.
 */
using UnityEngine;
using UnityEngine.UI;

public class MedailsRender : MonoBehaviour {


    public Sprite m1;
    public int Id;

    GameObject vmedalla;

    Image rend;
	// Use this for initialization
	void Start () {

        rend = GetComponent<Image>();

        if (PlayerPrefs.GetInt("medalla" + Id) == Id)
        {
            rend.sprite = m1;
        }
      }
}
