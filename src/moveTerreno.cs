/*
 * Scrolls this piece of terrain left at velocidad.x units per second once the mouse is first
 * pressed, and shifts it by distanciaEntreColumnas when it reaches x -33.6. It keeps its own
 * counter in puntos, adding 0.04 per frame, to pick a speed tier. Every frame it sends the tier's
 * score multiplier to the player as Mbonus.
 */
using UnityEngine;

public class moveTerreno : MonoBehaviour {


    public Vector3 distanciaEntreColumnas;
    Vector3 velocidad;

    bool inicio;
    GameObject player;
    float puntos = 0.04f;

    float bonus = 1;
    // Use this for initialization
    void Start () {
        velocidad.x = -3;
         player = GameObject.FindGameObjectWithTag("Player");
    }
	
	// Update is called once per frame
	void Update () {
        moverTerreno();

        if (Input.GetMouseButtonDown(0))
        {
            inicio = true;         

        }

    }

    void moverTerreno()
    {
        if (inicio)
        {
            puntos += 0.04f;
            velocity();
            transform.position = transform.position + velocidad * Time.deltaTime;

            // Checked after moving, so the piece is shifted in the same frame it reaches -33.6.
            if (transform.position.x <= -33.6f)
            {
                Vector3 nuevaPosicion = transform.position + distanciaEntreColumnas;
                transform.position = nuevaPosicion;
            }
          
        }
     

    }


    void velocity()
    {
        // Tiers are tested in rising order with no else, so the highest one passed wins. For
        // example, puntos 400 passes 87, 168 and 392, ending at speed -4.2 and bonus 1.7. Up to 87
        // the speed stays -3 and the bonus 1.
        if ((int)puntos > 87)
        {
            velocidad.x = -3.4f;
            bonus = 1.2f;
        }
        if ((int)puntos > 168)
        {
            velocidad.x = -3.8f;
            bonus = 1.4f;
        }
        if ((int)puntos > 392)
        {    
            velocidad.x = -4.2f;
            bonus = 1.7f;
        }
        if ((int)puntos > 553)
        {    
            velocidad.x = -4.6f;
            bonus = 2f;
        }
        if ((int)puntos > 712)
        {    
            velocidad.x = -5.0f;
            bonus = 2.5f;
        }
        if ((int)puntos > 897)
        {    
            velocidad.x = -5.4f;
            bonus = 3f;
        }
        if ((int)puntos > 1028)
        {    
            velocidad.x = -6.0f;
            bonus = 4f;
        }

        setBonus();



    }

    void setBonus()
    {
        player.gameObject.SendMessage("Mbonus", bonus);
    }


}
