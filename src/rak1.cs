/*
 * Controls the player craft in a level. Holding space or one touch thrusts along the craft's own
 * up axis with rotation locked; with no input, torque spins it. Trigger and collision callbacks
 * count pickups, deal damage under a half-second cooldown, reload or advance scenes, and step
 * through a sequence of lit objects. Every frame Update restarts on zero health and places the
 * score bar sb and the health bar hb at fixed x positions chosen by scoremax/score and
 * healthmax/health.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class rak1 : MonoBehaviour {

    public GameObject rak, child, cíl, hb, sb, kolsvit0, kolnesvit0, kolsvit1, kolnesvit1, kolsvit2, kolnesvit2, kolsvit3, kolnesvit3, kolsvit4, kolnesvit4, portál;
    public Rigidbody2D rb;
    public AudioSource bood, auu, let, startmusic, nextmusic, lvldone;
    public Animation anim, tutor, kys1, kys2, kys3;
    public int scoremax;
    /// <summary>
    /// Raised by "kolo" triggers and by cil; Update matches it against scoremax to place sb.
    /// </summary>
    private int score;
    public int healthmax;
    /// <summary>
    /// Starts at healthmax and drops by one on each náraz; at 0 or below Update reloads restrt.
    /// </summary>
    private int health;

    public float speed, rotation;
    /// <summary>
    /// Step in the kolsvit sequence in OnTriggerEnter2D, running from 0 to 8. At 8, further
    /// "kolsvit" hits only play the sound.
    /// </summary>
    private int postup;
    public bool pohybcam;
    /// <summary>
    /// Damage is accepted only once Time.time passes this value. Each hit pushes it 0.5 s ahead, so
    /// a hit at 10.2 blocks further hits until 10.7.
    /// </summary>
    float tim = 1f;
    /// <summary>
    /// Set by a damaging collision and cleared in LateUpdate, so only one collision per frame can
    /// call náraz.
    /// </summary>
    bool hascol;
    /// <summary>
    /// restrt is reloaded on death or on restart contacts; next is loaded on a "cíl" trigger.
    /// </summary>
    public string restrt, next;
    /// <summary>
    /// Takes one health point and plays the hurt sound. Both callers gate it with the tim cooldown.
    /// </summary>
    void náraz()
    {
        health--;
        auu.Play();
    }
    void restart()
    {
        SceneManager.LoadScene(restrt);
    }
    /// <summary>
    /// Shows the goal object and plays any assigned completion feedback. The score++ here moves
    /// score past scoremax, e.g. 6 becomes 7, so the matching case no longer fires on the next
    /// frame and cil runs once.
    /// </summary>
    void cil()
    {
        cíl.SetActive(true);
        if (anim != null)
        {
            anim.Play();
        }
        score++;
        print("works");
        if (lvldone != null)
        {
            lvldone.Play();
        }
        if (tutor != null)
        {
            tutor.Play();
        }
    }
    // Use this for initialization
    void Start () {
        // child is shown only while thrusting, so it starts hidden.
        child.SetActive(false);
        score = 0;
        health = healthmax;
        if (startmusic != null)
        {
            startmusic.Play();
        }
    }
	
	// Update is called once per frame
	void Update () {  
        bool m = Input.GetKey("m");
        int count = Input.touchCount;
        bool key = Input.GetKey("space");
        if(m)
        {
            // timeScale is reset as in pause.esc, or a paused game would leave Menu frozen.
            Time.timeScale = 1;
            SceneManager.LoadScene("Menu");
        }
        // With no input the body may spin, driven by torque scaled by rotation.
        if (count == 0 && !key)
        {
            child.SetActive(false);
            rb.AddTorque(rotation * 100f * Time.deltaTime);
            rb.freezeRotation = false;
        }
        

        // Thrust is skipped while timeScale is 0. Rotation is frozen during thrust, so the craft
        // keeps its heading until input stops.
        if (count == 1 || key)
        {
            if (Time.timeScale > 0)
            {
                transform.Rotate(0, 0, 0);
                // The relative force points along the body's local up, so the craft is pushed in
                // whatever direction it faces.
                rb.AddRelativeForce(new Vector2(0, speed * Time.deltaTime * 100));

                child.SetActive(true);
                rb.freezeRotation = true;
            }
        }
        // The thrust sound plays once for each new touch, and below once for each space press,
        // rather than on every held frame.
        for (int i = 0; i < count; i++)
        {
            if (Time.timeScale > 0)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    let.Play();
                }
            }
        }
        if (Input.GetKeyDown("space") && Time.timeScale > 0)
        {
            let.Play();
        }

        // Checked before the bars are placed, so health at 0 reloads restrt in the same frame.
        if (health <= 0)
        {
            restart();
        }
        // The score bar moves right from x = -18.5 to 0 as score rises, and scoremax selects the
        // step table. Only the 6 table sets localPosition, relative to sb's parent; the others set
        // world position.
        switch (scoremax)
        {
            case 6:
                switch (score)
                {
                    case 0:
                        sb.transform.localPosition = new Vector2(-18.5f, 5f);
                        break;
                    case 1:
                        sb.transform.localPosition = new Vector2(-15f, 5f);
                        break;
                    case 2:
                        sb.transform.localPosition = new Vector2(-12f, 5f);
                        break;
                    case 3:
                        sb.transform.localPosition = new Vector2(-9.5f, 5f);
                        break;
                    case 4:
                        sb.transform.localPosition = new Vector2(-6f, 5f);
                        break;
                    case 5:
                        sb.transform.localPosition = new Vector2(-3f, 5f);
                        break;
                    case 6:
                        sb.transform.localPosition = new Vector2(0f, 5f);
                        cil();
                        break;
                }
                break;
            case 4:
                switch (score)
                {
                    case 0:
                        sb.transform.position = new Vector2(-18.5f, 5f);
                        break;
                    case 1:
                        sb.transform.position = new Vector2(-13.5f, 5f);
                        break;
                    case 2:
                        sb.transform.position = new Vector2(-9f, 5f);
                        break;
                    case 3:
                        sb.transform.position = new Vector2(-4.5f, 5f);
                        break;
                    case 4:
                        sb.transform.position = new Vector2(0f, 5f);
                        cil();
                        break;
                }
                break;
            case 3:
                switch (score)
                {
                    case 3:
                        sb.transform.position = new Vector2(0f, 5f);
                        cil();
                        break;
                    case 2:
                        sb.transform.position = new Vector2(-7f, 5f);
                        break;
                    case 1:
                        sb.transform.position = new Vector2(-14f, 5f);
                        break;
                    case 0:
                        sb.transform.position = new Vector2(-18.5f, 5f);
                        break;
                }
                break;
            // With scoremax 2, a score of 2 only moves the bar, and cil is not called in this
            // table.
            case 2:
                switch (score)
                {
                    case 2:
                        sb.transform.position = new Vector2(0f, 5f);
                        break;
                    case 1:
                        sb.transform.position = new Vector2(-9.5f, 5f);
                        break;
                    case 0:
                        sb.transform.position = new Vector2(-18.5f, 5f);
                        break;
                }
                break;
            // A maximum of one hides the score bar entirely.
            case 1:
                sb.SetActive(false);
                break;
        }

        // The health bar uses the same scheme at y = -5 and moves left as health drops. For
        // healthmax 3, pohybcam chooses local coordinates with z = -10 instead of world
        // coordinates. Health 0 has no entry in the 3 and 2 tables, because restart has already
        // been requested.
        switch (healthmax)
        {
            case 4:
                switch (health)
                {
                    case 0:
                        hb.transform.position = new Vector2(-18.5f, -5f);
                        break;
                    case 1:
                        hb.transform.position = new Vector2(-13.5f, -5f);
                        break;
                    case 2:
                        hb.transform.position = new Vector2(-9f, -5f);
                        break;
                    case 3:
                        hb.transform.position = new Vector2(-4.5f, -5f);
                        break;
                    case 4:
                        hb.transform.position = new Vector2(0f, -5f);
                        break;
                }
                break;
            case 3:
                if (pohybcam)
                {
                    switch (health)
                    {
                        case 3:
                            hb.transform.localPosition = new Vector3(0f, -5f, -10f);
                            break;
                        case 2:
                            hb.transform.localPosition = new Vector3(-7f, -5f, -10f);
                            break;
                        case 1:
                            hb.transform.localPosition = new Vector3(-14f, -5f, -10f);
                            break;
                    }
                }
                if(!pohybcam)
                {
                    switch (health)
                    {
                        case 3:
                            hb.transform.position = new Vector2(0f, -5f);
                            break;
                        case 2:
                            hb.transform.position = new Vector2(-7f, -5f);
                            break;
                        case 1:
                            hb.transform.position = new Vector2(-14f, -5f);
                            break;
                    }
                }
                break;
            case 2:
                switch (health)
                {
                    case 2:
                        hb.transform.position = new Vector2(0f, -5f);
                        break;
                    case 1:
                        hb.transform.position = new Vector2(-9.5f, -5f);
                        break;
                }
                break;
            case 1:
                hb.SetActive(false);
                break;
        }
      
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // Trigger contacts are handled by the tag of the other collider.
        string tag = col.tag;
        switch (tag)
        {
            case "kolo":
                // Each "kolo" trigger adds one point; the pickup itself is not removed here.
                score = score + 1;
                bood.Play();
                break;
            case "restart":
                restart();
                break;
            case "cíl":
                SceneManager.LoadScene(next);
                break;
            case "au":
                // This shares tim with OnCollisionEnter2D, so trigger damage and collision damage
                // obey one 0.5 s cooldown together.
                if(Time.time > tim)
                {
                    náraz();
                    tim = Time.time + 0.5f;
                }
                break;
            // Each hit turns the current lit object off and its unlit partner on, then lights the
            // next object. After step 4 the order loops back through 2, 3 and 4, and step 7 shows
            // portál. The first hit also swaps startmusic for nextmusic and starts the kys
            // animations.
            case "kolsvit":
                bood.Play();
                switch (postup)
                {
                    case 0:
                        kolsvit0.SetActive(false);
                        kolnesvit0.SetActive(true);
                        kolsvit1.SetActive(true);
                        kolnesvit1.SetActive(false);
                        postup++;
                        if(startmusic != null)
                        {
                            startmusic.Stop();
                        }
                        nextmusic.Play();
                        kys1.Play();
                        kys2.Play();
                        kys3.Play();
                        break;
                    case 1:
                        kolsvit1.SetActive(false);
                        kolnesvit1.SetActive(true);
                        kolsvit2.SetActive(true);
                        kolnesvit2.SetActive(false);
                        postup++;
                        break;
                    case 2:
                        kolsvit2.SetActive(false);
                        kolnesvit2.SetActive(true);
                        kolsvit3.SetActive(true);
                        kolnesvit3.SetActive(false);
                        postup++;
                        break;
                    case 3:
                        kolsvit3.SetActive(false);
                        kolnesvit3.SetActive(true);
                        kolsvit4.SetActive(true);
                        kolnesvit4.SetActive(false);
                        postup++;
                        break;
                    case 4:
                        kolsvit4.SetActive(false);
                        kolnesvit4.SetActive(true);
                        kolsvit2.SetActive(true);
                        kolnesvit2.SetActive(false);
                        postup++;
                        break;
                    case 5:
                        kolsvit2.SetActive(false);
                        kolnesvit2.SetActive(true);
                        kolsvit3.SetActive(true);
                        kolnesvit3.SetActive(false);
                        postup++;
                        break;
                    case 6:
                        kolsvit3.SetActive(false);
                        kolnesvit3.SetActive(true);
                        kolsvit4.SetActive(true);
                        kolnesvit4.SetActive(false);
                        postup++;
                        break;
                    case 7:
                        kolsvit4.SetActive(false);
                        kolnesvit4.SetActive(true);
                        portál.SetActive(true);
                        postup++;
                        break;
                  }
                break;            
        }
       
    }
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.CompareTag("au"))
        {
            // Collision damage needs both the shared cooldown and no earlier damaging collision in
            // this frame.
            if (!hascol && Time.time > tim)
            {
                tim = Time.time + 0.5f;
                hascol = true;
                náraz();
            }
               
        }
        if (coll.collider.CompareTag("restart"))
        {
            restart();
        }
    }
    /// <summary>
    /// LateUpdate runs after every Update, so hascol is cleared in time for the next frame's
    /// collisions.
    /// </summary>
    private void LateUpdate()
    {
        hascol = false;
    }
}
