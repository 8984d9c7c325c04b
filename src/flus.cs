using UnityEngine;

public class flus : MonoBehaviour {
    public GameObject fls;
    public float speed;
    public float x, y;
    public Transform tran;
   
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Moves along local Y at speed units per second.
        fls.transform.Translate(0, speed * Time.deltaTime, 0);
        // Once tran goes above y = 7, fls jumps back to (x, y), so it loops upward.
        if(tran.position.y >= 7)
        {
            fls.transform.position = new Vector3(x, y, 0);
            print("reset flus");
        }
    }
}
