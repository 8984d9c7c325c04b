/*
 * Once the level has run past 22 seconds, sets the animator float "trigg" to 2 a single time and
 * logs the value.
 */
using UnityEngine;

public class Animace : MonoBehaviour {
    public Animator drak;
    private bool plaz = true;

    void anim()
    {
        
        drak.SetFloat("trigg",2);
        Debug.Log("drak");
        Debug.Log(drak.GetFloat("trigg"));

    }

    void Start () {
        
		
	}
	
	
	void Update () {
		if(Time.timeSinceLevelLoad > 22 && plaz)
        {
            anim();
            plaz = false;
        }
	}
}
