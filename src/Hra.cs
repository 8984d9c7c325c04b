/*
 * Camera follow and scene control. LateUpdate moves this object to the target plus a z offset of
 * -10, eased when smooth is set. Update quits on q, escape or four touches, and with timer on it
 * loads next once time seconds have passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Hra : MonoBehaviour {
    public Transform lookat;
    private Vector3 offset = new Vector3(0,0 , -10f);
    public float smspeed;
    public bool smooth;
    public string next;
    public bool timer;
    public float time;

    private void LateUpdate()
    {
        Vector3 desiredPos = Vector3.zero;
        if (smooth)
        {
            desiredPos = lookat.transform.position + offset;
            // smspeed is a per-frame Lerp fraction, so 0.1 closes 10% of the remaining gap each
            // frame and the easing speed depends on frame rate.
            transform.position = Vector3.Lerp(transform.position, desiredPos, smspeed);
        }
        
        else
        {
            // Without smooth the camera jumps straight to the target; with no target it stays at
            // the world origin.
            if (lookat != null)
            {
                desiredPos = lookat.transform.position + offset;
            }
            transform.position = desiredPos;
        }
    }

    void Update()
    {
        if(Input.GetKey("q") || Input.touchCount == 4 || Input.GetKey("escape"))
        {
            Application.Quit();
            print("exit");
        }
        if(Time.timeSinceLevelLoad > time && timer)
        {
            SceneManager.LoadScene(next);
        }
    }
}
