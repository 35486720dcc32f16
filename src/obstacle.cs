/*
 * Gives an obstacle its lifetime and collision behaviour. It destroys itself 15 s after it starts.
 * It becomes a child of any 'Mapa' object it hits, so it moves with it, and it sends EndGame to
 * the player on contact.
 */
using UnityEngine;

public class obstacle : MonoBehaviour {

    Rigidbody2D body;

    Vector2 movement;

    bool caminando;

    // Use this for initialization
    void Start()
    {      
        body = GetComponent<Rigidbody2D>();
        movement = new Vector2();

        Destroy(this.gameObject, 15);
      
    }
    

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.transform.tag == "Mapa")
        {
            transform.parent = coll.transform;
            caminando = true;
        }
        else if (coll.transform.tag == "Player")
        {
            // Running into an obstacle ends the run.
            coll.gameObject.SendMessage("EndGame");
        }
     }
}
