using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class botonesMaster : MonoBehaviour {



    public void AmenuPrincipal()
    {
        Application.LoadLevel(0);
    }

  
    public void AJugar()
    {
        // Loads build index 1, the run, as the menu's AJugar does.
        Application.LoadLevel(1);
    }

    // Use this for initialization
    void Start () {
		
	}
	
}
