/*
 * Applies the saved vol setting: 1 pauses all audio and shows m2, 0 resumes it and shows m1, and
 * other values change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class sonido : MonoBehaviour {

	public Sprite m1;
	public Sprite m2;
	Image rend;

	void Start(){

		rend = GetComponent<Image>();
		volChange ();

	}

	public void volChange(){
		
		
		
		if (PlayerPrefs.GetInt ("vol")==1){
			rend.sprite = m2;
			AudioListener.pause = true;}
		else if (PlayerPrefs.GetInt ("vol")==0){
			AudioListener.pause = false;
			rend.sprite = m1;}
		
		
	}
}
