/*
 * Pause controls. paused and unpaused switch Time.timeScale between 0 and 1 and show or hide the
 * menu text. esc restores the scale before loading Menu, and Update pauses on escape.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pause : MonoBehaviour {
    public GameObject menutext;
    public Animation anim;

    public void paused()
    {
        Time.timeScale = 0;
        menutext.SetActive(true);
    }
    public void unpaused()
    {
        Time.timeScale = 1;
        menutext.SetActive(false);
    }
    public void esc()
    {
        // Without resetting the scale first, Menu would load with time stopped at 0.
        Time.timeScale = 1;
        SceneManager.LoadScene("Menu");
        print("Menu");
    }

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	    if(Time.timeSinceLevelLoad > 2 && anim != null)
        {
            anim.Play();
        }
        Application.targetFrameRate = 60;
        if (Input.GetKey("escape"))
        {
            paused();
        }
    }
}
