/*
 * Scrolls the material's texture sideways once run is called, and holds the offset at 0 until
 * then.
 */
using UnityEngine;


[RequireComponent(typeof(Renderer))]
public class Paralax : MonoBehaviour
{

    bool bandera=false;

    float tiempoInicio;

    public float velocidad = 0.001f;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (bandera)
        {
            // The offset is the time since run times velocidad, wrapped into 0–1. For example, 30
            // s at 0.02 gives 0.6.
            GetComponent<Renderer>().material.mainTextureOffset = new Vector2((Time.time - tiempoInicio) * velocidad % 1, 0);
        }
        else
        {
            GetComponent<Renderer>().material.mainTextureOffset = new Vector2((0) * velocidad % 1, 0);
        }


    }

    public void run(float v1)
    {
        velocidad = v1;
        bandera = true;
        tiempoInicio = Time.time;



    }



}
