/*
 * Controls the player. Touches make it jump or crouch, and FixedUpdate caps the fall speed and
 * checks for ground. While a run is active, Update builds the score each frame. Other scripts
 * drive it by message: animCorre starts the run, Mbonus sets the score multiplier, coin and iscoin
 * add fruit points, isEggs plays a sound, and EndGame records the result and pauses.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class jump : MonoBehaviour
{
    public float JumpImpulse;
    public float maxFallSpeed;
    public Transform groundCheckpoint;
    public LayerMask whatIsGround;
    public Text txt_points;
    public Text highScore;
    public Text scoreFinalGame;
    public GameObject ventanaRecord;
    public GameObject newRecord;

    Rigidbody2D body;

    Vector2 movement;

    float startTime;
    float realTime;

    Transform playerTrans;
    Vector3 playerPosition;

    bool frutas;
    int fruitPoints;
    int puntaje;
    bool isPaused;
    bool IAmInTheGround;
    bool inicio;

    Animator anim;

    /// <summary>
    /// A jump is allowed only while this is below 2; FixedUpdate sets it back to 1 whenever the
    /// ground circle overlaps.
    /// </summary>
    int numjumps;
    GameObject medallero;

    public AudioSource auJump;
    public AudioSource auFruit;
    public AudioSource auFondo;
    public AudioSource auDead;
    public AudioSource auEggs;

    float bonus = 1;
    float puntos = 0.04f;
    // Use this for initialization
    void Start()
    {

       EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();

        medallero = GameObject.FindGameObjectWithTag("Medallero");

        body = GetComponent<Rigidbody2D>();
        movement = new Vector2();

        anim = GetComponent<Animator>();

        IAmInTheGround = false;
        numjumps = 1;
        // Restores normal time, since EndGame leaves timeScale at 0 and the scene can be reloaded
        // from that state.
        Time.timeScale = 1;

        try
        {
            highScore.text = ""+PlayerPrefs.GetInt("record");
            playerTrans = this.gameObject.transform;
        }

        catch (Exception e)
        {

        }



    }


    

    // Update is called once per frame
    void Update()
    {
        // Once time is stopped, the dead animation is replayed every frame.
        if(Time.timeScale==0)
        {
            anim.Play("garrotera");
        }
        
        if (inicio)
        {
            
            if (!frutas)
            {
                puntos += 0.04f;
            }
            else
            {
                // Fruit points are added once, using the last value sent by coin, and the flag is
                // cleared so they are not added again.
                puntos += 0.04f + fruitPoints;
                frutas = false;
            }

            // The score is the running total times the bonus from Mbonus. For example, puntos 100
            // with bonus 1.2 gives 120.
            puntaje = (int)(puntos * bonus);




            txt_points.text = "" + puntaje;
        }




        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Touch touch = Input.GetTouch(0);
                // A downward drag of more than 3 pixels in a frame cancels vertical speed. During
                // a run it also moves the player 80% of the way to a fixed crouch point.
                if (touch.deltaPosition.y < -3)
                {
                    body.velocity = new Vector2(body.velocity.x, 0);
                    if (inicio)
                    {
                        anim.Play("agachado");

                        playerPosition.x = -(1.453f);
                        playerPosition.y = -1.068225f;
                        playerPosition.z = -12;
                        playerTrans.position = Vector3.Lerp(playerTrans.position, playerPosition, 0.8f);
                    }

                }
            }
        }


        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began && numjumps < 2)
            {
                anim.Play("pWalk");
                auJump.Play();
                // A jump sets vertical speed straight to 13, whatever the current fall speed.
                body.velocity = new Vector2(body.velocity.x, 13);
                numjumps++;
            }
        }

        
    }

    void FixedUpdate()
    {

        // caida runs before the ground check, so it uses the grounded state from the previous
        // physics step.
        caida();
        if (Physics2D.OverlapCircle(groundCheckpoint.position, 0.02f, whatIsGround))
        {
            numjumps = 1;
            IAmInTheGround = true;

        }
        else
        {
            IAmInTheGround = false;

        }



    }

    void caida()
    {
        movement = body.velocity;
        // Only airborne bodies are capped. With maxFallSpeed -10, a speed of -14 becomes -10.
        if (!IAmInTheGround && movement.y < maxFallSpeed)
        {
            movement.y = maxFallSpeed;
        }
        body.velocity = movement;
    }


    public void animCorre()
    {
        anim.Play("pWalk");
        inicio = true;
        auFondo.Play();

    }
    public void EndGame()
    {
        auFondo.Stop();
        inicio = false;
        
        anim.Play("garrotera");
        auDead.Play();
        ventanaRecord.SetActive(true);
        // The score text is copied and parsed here, before it is cleared at the end; int.Parse
        // throws if it does not hold a number.
        scoreFinalGame.text = txt_points.text;

        medallero.gameObject.SendMessage("repartirMedallas", int.Parse(txt_points.text));



        try
        {
            // A missing record reads as 0, so any positive first score becomes the record.
            if (PlayerPrefs.GetInt("record") < int.Parse(txt_points.text))
            {
                PlayerPrefs.SetInt("record", int.Parse(txt_points.text));

                highScore.text = "" + PlayerPrefs.GetInt("record");
                newRecord.SetActive(true);
            }

        }
        catch (Exception e)
        {
            Debug.Log("No tienes nada");
        }
            txt_points.text = "";
            PauseGame();




    }

    /// <summary>
    /// A timeScale of 0 stops physics steps and deltaTime-driven movement and spawning until
    /// something sets it back to 1.
    /// </summary>
    void PauseGame()
    {
        Time.timeScale = 0;
        isPaused = true;
        inicio = false;
    }
    

    public void Mbonus(float bon)
    {
        bonus = bon;
    }

    public void iscoin()
    {
        frutas = true;
        auFruit.Play();
        
    }
    public void isEggs()
    {
        auEggs.Play();
    }

    public void coin(int fp)
    {
        fruitPoints = fp;
    }
}
