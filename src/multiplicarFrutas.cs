/*
 * Spawns one fruit prefab at this object's position after each random wait, once inicioClonesF has
 * been received, and sends that fruit's value to the player as a coin message. Update adds frame
 * time until it passes timeSPawn. Clones then resets the timer and picks a number, frutero maps it
 * to a prefab and value, and timeRespaw draws the next wait.
 */
using UnityEngine;

public class multiplicarFrutas : MonoBehaviour {

    public GameObject uva;
    public GameObject fresa;
    public GameObject platano;
    public GameObject manzana;
    public GameObject naranja;
    public GameObject sandia;
    GameObject player;

    float time;
    float timeSPawn;


    bool inicio;
    int coins;
    int rnd;
    // Use this for initialization
    void Start()
    {
        // The first fruit comes after 5 s; later waits come from timeRespaw.
        timeSPawn = 5;
        time = 0;
        player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {      
            Clones();        
    }

    public void inicioClonesF()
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
                time = 0;
                // rnd runs from 1 to 15 and every value is handled below, so each roll spawns
                // exactly one fruit.
                rnd = Random.Range(1, 16);
                frutero();


            }
        }
    }

    void frutero()
    {
        // Weights out of 15, with each fruit's value in brackets: uva 5 (5), fresa 5 (10), platano
        // 1 (15), manzana 2 (25), naranja 1 (30), sandia 1 (50).
        if (rnd == 1)
        {
            Instantiate(uva, transform.position, Quaternion.identity);
            coins = 5;
        }
        else if(rnd == 7)
        {
            Instantiate(uva, transform.position, Quaternion.identity);
            coins = 5;
        }
        else if (rnd == 8)
        {
            Instantiate(uva, transform.position, Quaternion.identity);
            coins = 5;
        }
        else if (rnd == 13)
        {
            Instantiate(uva, transform.position, Quaternion.identity);
            coins = 5;
        }
        else if (rnd == 14)
        {
            Instantiate(uva, transform.position, Quaternion.identity);
            coins = 5;
        }
        else if (rnd == 2)
        {
            Instantiate(fresa, transform.position, Quaternion.identity);
            coins = 10;
        }
        else if (rnd == 9)
        {
            Instantiate(fresa, transform.position, Quaternion.identity);
            coins = 10;
        }
        else if (rnd == 10)
        {
            Instantiate(fresa, transform.position, Quaternion.identity);
            coins = 10;
        }
        else if (rnd == 11)
        {
            Instantiate(fresa, transform.position, Quaternion.identity);
            coins = 10;
        }
        else if (rnd == 12)
        {
            Instantiate(fresa, transform.position, Quaternion.identity);
            coins = 10;
        }
        else if (rnd == 3)
        {
            Instantiate(platano, transform.position, Quaternion.identity);
            coins = 15;
        }
        else if (rnd == 4)
        {
            Instantiate(manzana, transform.position, Quaternion.identity);
            coins = 25;
        }
        else if (rnd == 15)
        {
            Instantiate(manzana, transform.position, Quaternion.identity);
            coins = 25;
        }
        else if (rnd == 5)
        {
            Instantiate(naranja, transform.position, Quaternion.identity);
            coins = 30;
        }
        else if (rnd == 6)
        {
            Instantiate(sandia, transform.position, Quaternion.identity);
            coins = 50;
        }

        // coins is sent when the fruit appears, so the player's stored fruit value is that of the
        // latest spawn.
        sendCoins();
        timeRespaw();
    }

    void timeRespaw()
    {
        // aux is 1 to 5, giving waits of 5, 8, 8, 12 or 9 seconds, so 8 s has a 2-in-5 chance.
        int aux = Random.Range(1, 6);
        if (aux == 1)
        {
            timeSPawn = 5;
        }
        else if (aux == 2)
        {
            timeSPawn = 8f;
        }
        else if (aux == 3)
        {
            timeSPawn = 8f;
        }
        else if (aux == 4)
        {
            timeSPawn = 12f;
        }
        else if (aux == 5)
        {
            timeSPawn = 9f;
        }
    }

    public void sendCoins()
    {
        player.gameObject.SendMessage("coin", coins);
    }
   
  

}
