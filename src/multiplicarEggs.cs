/*
 * Spawns an egg prefab at this object's position on a slow random schedule once inicioClonesH has
 * been received. Update adds frame time until it passes timeSPawn; then the timer resets and a
 * roll decides whether an egg appears. The first roll comes after 8 s and each later one 20 s
 * after the previous, whether or not an egg appeared.
 */
using UnityEngine;


public class multiplicarEggs : MonoBehaviour {

    public GameObject e1;
    public GameObject e2;
    public GameObject e3;
    public GameObject e4;
    public GameObject e5;
    public GameObject e6;
    public GameObject e7;
    public GameObject e8;
    public GameObject e9;
    GameObject player;

    float time;
    float timeSPawn;


    bool inicio;
    int coins;
    int rnd;
    // Use this for initialization
    void Start()
    {
        timeSPawn = 8;
        time = 0;
        player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {      
            Clones();        
    }

    public void inicioClonesH()
    {
        inicio = true;
    }

    void Clones()
    {
        if (inicio)
        {
            time += Time.deltaTime;


            if (time > timeSPawn)
            {
                // The timer restarts at 0, so time beyond the threshold is dropped.
                time = 0;
                // Random.Range with int bounds excludes the maximum, so rnd is 1 to 30. Only 16
                // spawns an egg, a 1-in-30 chance per roll.
                rnd = Random.Range(1, 31);
                   
                frutero();


            }
        }
    }

    void frutero()
    {
        if (rnd == 16)
        {
            eggs();
            Debug.Log("Huevo");

        }
        timeRespaw();
    }

    void eggs()
    {
        // aux is 1 to 9, so each of e1 to e9 is equally likely.
        int aux = Random.Range(1, 10);
        if (aux == 1) { Instantiate(e1, transform.position, Quaternion.identity); }
        else if (aux == 2) { Instantiate(e2, transform.position, Quaternion.identity); }
        else if (aux == 3) { Instantiate(e3, transform.position, Quaternion.identity); }
        else if (aux == 4) { Instantiate(e4, transform.position, Quaternion.identity); }
        else if (aux == 5) { Instantiate(e5, transform.position, Quaternion.identity); }
        else if (aux == 6) { Instantiate(e6, transform.position, Quaternion.identity); }
        else if (aux == 7) { Instantiate(e7, transform.position, Quaternion.identity); }
        else if (aux == 8) { Instantiate(e8, transform.position, Quaternion.identity); }
        else if (aux == 9) { Instantiate(e9, transform.position, Quaternion.identity); }
     

    }

    void timeRespaw()
    {
        timeSPawn = 20f;
    }



}
