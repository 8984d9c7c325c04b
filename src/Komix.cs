/*
 * Plays a four-frame comic by time since load. Each panel plays in its one-second window and stops
 * the previous one, and the press prompt plays from 7 to 8 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Komix : MonoBehaviour
{
    public Animation frame1, frame2, frame3, frame4, press;
    public string next;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float time = Time.timeSinceLevelLoad;
        if (time > 1 && time < 2)
        {
            frame1.Play();
        }
        if (time > 2.5 && time < 3.5)
        {
            frame2.Play();
            frame1.Stop();
        }
        if (time > 4 && time < 5)
        {
            frame3.Play();
            frame2.Stop();
        }
        if (time > 5.5 && time < 6.5)
        {
            frame4.Play();
            frame3.Stop();
        }
        if (time > 7 && time < 8)
        {
            print("play");
            frame4.Stop();
            press.Play();
        }
        if (Input.GetKey("space") || Input.touchCount > 0)
        {
            // Input is ignored before 7 seconds, so a held key or touch advances to next only
            // after the whole comic has played.
            if (Time.timeSinceLevelLoad > 7)
            {
                SceneManager.LoadScene(next);
            }
        }
    }
}
