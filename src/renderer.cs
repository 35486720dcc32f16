/*
 * Shows a medal sprite for a score on this object's Image and saves the earned medal in
 * PlayerPrefs. Start must run before repartirMedallas, since it caches the Image and the
 * RectTransform of the object tagged vMedallas.
 */
using UnityEngine;
using UnityEngine.UI;

public class renderer : MonoBehaviour {
	
	public Sprite m1;
	public Sprite m2;
	public Sprite m3;
	public Sprite m4;
	public Sprite m5;
	public Sprite m6;
	public Sprite m7;
	public Sprite m8;
	public Sprite m9;
	public Sprite m10;
	public Sprite m11;
	public Sprite m12;
	public Sprite m13;
	public Sprite m14;
	public Sprite m15;

	RectTransform body;
	GameObject vmedalla;
	Image rend2;

	void Start(){		
		
		vmedalla = GameObject.FindGameObjectWithTag("vMedallas");
		rend2 = GetComponent<Image>();
		body = vmedalla.GetComponent<RectTransform>();

	}


	/// <summary>
	/// Scores below 100 match no band, so the sprite and saved keys stay unchanged, but the panel
	/// is still moved.
	/// </summary>
	void repartirMedallas(int puntos){
		
		// Bands run in 300-point steps up to 3999, then 4000–4999 gives m14 and 5000 or more gives
		// m15. For example, 1450 falls in 1300–1599, so m5 is shown and medalla5 is set to 5. Each
		// medal uses its own key, so earlier medals stay saved.
		if (puntos >= 100 && puntos <= 399) {
			
			rend2.sprite = m1;
			PlayerPrefs.SetInt ("medalla1", 1);
			
		} else if (puntos >= 400 && puntos <= 699) {
			
			rend2.sprite = m2;
			PlayerPrefs.SetInt ("medalla2", 2);
			
		} else if (puntos >= 700 && puntos <= 999) {
			
			rend2.sprite = m3;
			PlayerPrefs.SetInt ("medalla3", 3);
			
		} else if (puntos >= 1000 && puntos <= 1299) {
			
			rend2.sprite = m4;
			PlayerPrefs.SetInt ("medalla4", 4);
			
		} else if (puntos >= 1300 && puntos <= 1599) {
			
			rend2.sprite = m5;
			PlayerPrefs.SetInt ("medalla5", 5);
			
		} else if (puntos >= 1600 && puntos <= 1899) {
			
			rend2.sprite = m6;
			PlayerPrefs.SetInt ("medalla6", 6);
			
		} else if (puntos >= 1900 && puntos <= 2199) {
			
			rend2.sprite = m7;
			PlayerPrefs.SetInt ("medalla7", 7);
			
		} else if (puntos >= 2200 && puntos <= 2499) {
			
			rend2.sprite = m8;
			PlayerPrefs.SetInt ("medalla8", 8);
			
		} else if (puntos >= 2500 && puntos <= 2799) {
			
			rend2.sprite = m9;
			PlayerPrefs.SetInt ("medalla9", 9);
			
		} else if (puntos >= 2800 && puntos <= 3099) {
			
			rend2.sprite = m10;
			PlayerPrefs.SetInt ("medalla10", 10);
			
		} else if (puntos >= 3100 && puntos <= 3399) {
			
			rend2.sprite = m11;
			PlayerPrefs.SetInt ("medalla11", 11);
			
		} else if (puntos >= 3400 && puntos <= 3699) {
			
			rend2.sprite = m12;
			PlayerPrefs.SetInt ("medalla12", 12);
			
		} else if (puntos >= 3700 && puntos <= 3999) {
			
			rend2.sprite = m13;
			PlayerPrefs.SetInt ("medalla13", 13);
			
		} else if (puntos >= 4000 && puntos <= 4999) {
			
			rend2.sprite = m14;
			PlayerPrefs.SetInt ("medalla14", 14);
			
		} else if (puntos >= 5000) {
			
			rend2.sprite = m15;
			PlayerPrefs.SetInt ("medalla15", 15);
			
		}

		// Keeps the horizontal offsets and sets only the bottom and top insets.
		body.offsetMin = new Vector2 (body.offsetMin.x , 626.5f); 
		body.offsetMax = new Vector2 (body.offsetMax.x , -278.5f);
	
	}
}
