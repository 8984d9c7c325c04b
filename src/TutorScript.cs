/*
 * Slides a tutorial text away once space has been pressed and 5 seconds have passed. It moves up
 * at 1 unit per second, or right at 2.
 */
using UnityEngine;

public class TutorScript : MonoBehaviour {
    public GameObject text;
    public bool up;
    bool haspressed;
	// Use this for initialization
	void Start ()
    {
        haspressed = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKey("space"))
        {
            // The flag latches, so releasing space does not stop the movement.
            haspressed = true;
        }
		if(Time.timeSinceLevelLoad > 5 && haspressed)
        {
            if(up)
            {               
                text.transform.Translate(0, 1 * Time.deltaTime, 0);
            }
            else
            {
                text.transform.Translate(2 * Time.deltaTime, 0, 0);
            }
        }
    }
}
