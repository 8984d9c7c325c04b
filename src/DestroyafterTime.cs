using UnityEngine;

public class DestroyafterTime : MonoBehaviour {
    public GameObject todestroy;
    public float timetodestroy;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Destroys todestroy on every frame once timetodestroy seconds have passed since level
        // load.
        if (Time.timeSinceLevelLoad > timetodestroy)
        {
            Destroy(todestroy);
        }
	}
}
