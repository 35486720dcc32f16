using UnityEngine;


[RequireComponent(typeof(Renderer))]
public class Paralay : MonoBehaviour
{

    bool bandera = false;

    float tiempoInicio;

    public float velocidad = 0.004f;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // tiempoInicio stays 0, so the offset follows Time.time. At 0.004 it wraps every 250 s.
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, (Time.time - tiempoInicio) * velocidad % 1);


    }





}
