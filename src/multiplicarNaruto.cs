/*
 * Spawns one obstacle prefab at this object's position each time a random wait passes, but only
 * after inicioClones has been received. Update calls Clones, which adds frame time and, once the
 * wait is exceeded, resets the timer and picks a prefab. It then asks timeRespaw for the next
 * wait, between 1.8 and 3.2 seconds.
 */
using UnityEngine;

public class multiplicarNaruto : MonoBehaviour {

    public GameObject simpleBox;
    public GameObject picoMadera;
    public GameObject araña;
    public GameObject barril;
    public GameObject cactus1;
    public GameObject cactus2;
    public GameObject estatua;
    public GameObject mount;
    public GameObject muro1;
    public GameObject muro2;
    public GameObject vampi;

    float time;
    float timeSPawn;
    float zombieCount;
    bool inicio;
    // Use this for initialization
    void Start()
    {
        // The first obstacle comes after 2 s.
        timeSPawn = 2;
        time = 0;
    }

	// Update is called once per frame
	void Update () {
        Clones();
	}

    public void inicioClones()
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
                // The timer restarts at 0, so time beyond the threshold is dropped and each gap
                // lasts at least timeSPawn.
                time = 0;
                // clon is 1 to 13 and every value spawns something. muro1 takes 4 of the 13 values
                // (3, 9, 10 and 13) and vampi takes 2 (11 and 12). muro2, picoMadera, araña,
                // cactus1, mount, cactus2 and estatua take 1 each.
                int clon = Random.Range(1, 14);
                if (clon == 1)
                {
                    Instantiate(muro2, transform.position, Quaternion.identity);
                }
                else if (clon == 2)
                {
                    Instantiate(picoMadera, transform.position, Quaternion.identity);
                }
                else if (clon == 3)
                {
                    Instantiate(muro1, transform.position, Quaternion.identity);
                }
                else if (clon == 4)
                {
                    Instantiate(araña, transform.position, Quaternion.identity);
                }
                else if (clon == 5)
                {
                    Instantiate(cactus1, transform.position, Quaternion.identity);
                }
                else if (clon == 6)
                {
                    Instantiate(mount, transform.position, Quaternion.identity);
                }
                else if (clon == 7)
                {
                    Instantiate(cactus2, transform.position, Quaternion.identity);
                }
                else if (clon == 8)
                {
                    Instantiate(estatua, transform.position, Quaternion.identity);
                }
                else if (clon == 9)
                {
                    Instantiate(muro1, transform.position, Quaternion.identity);
                }
                else if (clon == 10)
                {
                    Instantiate(muro1, transform.position, Quaternion.identity);
                }
                else if (clon == 11)
                {
                    Instantiate(vampi, transform.position, Quaternion.identity);
                }
                else if (clon == 12)
                {
                    Instantiate(vampi, transform.position, Quaternion.identity);
                }
                else if (clon == 13)
                {
                    Instantiate(muro1, transform.position, Quaternion.identity);
                }

                timeRespaw();


            }
        }
    }

    void timeRespaw()
    {
        // aux is 1 to 15. The table gives 2.0 s three times; 2.4, 2.5, 2.9 and 3.2 s twice each;
        // and 1.8, 2.2, 2.3 and 2.6 s once each. That makes an average wait of about 2.46 s.
        int aux = Random.Range(1, 16);
        if (aux == 1)
        {
            timeSPawn = 2.0f;
        }
        else if (aux == 2)
        {
            timeSPawn = 2.4f;
        }
        else if (aux == 3)
        {
            timeSPawn = 1.8f;
        }
        else if (aux == 4)
        {
            timeSPawn = 3.2f;
        }
        else if (aux == 5)
        {
            timeSPawn = 2.5f;
        }
        else if (aux == 6)
        {
            timeSPawn = 2.9f;
        }
        else if (aux == 7)
        {
            timeSPawn = 2.4f;
        }
        else if (aux == 8)
        {
            timeSPawn = 2.6f;
        }
        else if (aux == 9)
        {
            timeSPawn = 2.3f;
        }
        else if (aux == 10)
        {
            timeSPawn = 2.9f;
        }
        else if (aux == 11)
        {
            timeSPawn = 2.0f;
        }
        else if (aux == 12)
        {
            timeSPawn = 2.5f;
        }
        else if (aux == 13)
        {
            timeSPawn = 2.0f;
        }
        else if (aux == 14)
        {
            timeSPawn = 3.2f;
        }
        else if (aux == 15)
        {
            timeSPawn = 2.2f;
        }
    }
}
