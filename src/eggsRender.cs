/*
 * Shows sprite m1 when PlayerPrefs key "egg"+Id holds Id. A missing key reads 0, so Id 0 always
 * matches.
 */
using UnityEngine;
using UnityEngine.UI;

public class eggsRender : MonoBehaviour {


    public Sprite m1;
    public int Id;

    GameObject vmedalla;

    Image rend;
	// Use this for initialization
	void Start () {

        rend = GetComponent<Image>();

        if (PlayerPrefs.GetInt("egg" + Id) == Id)
        {
            rend.sprite = m1;
        }
      }
}
