using UnityEngine;

public class Ateroidy : MonoBehaviour {

    public float rotace;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Spins around Z at rotace*100 degrees per second, independent of frame rate.
        transform.Rotate(0, 0, rotace * Time.deltaTime * 100);
    }
}
