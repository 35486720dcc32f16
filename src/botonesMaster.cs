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
        // Loads build index 0, the same scene as AmenuPrincipal.
        Application.LoadLevel(0);
    }

    // Use this for initialization
    void Start () {
		
	}
	
}
