using UnityEngine;

public class fruta : MonoBehaviour {

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.transform.tag == "Player")
        {
            // The player adds the value that multiplicarFrutas last sent through coin.
            coll.gameObject.SendMessage("iscoin");
            Destroy(this.gameObject);
        }
     }
}
