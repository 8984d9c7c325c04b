using UnityEngine;
using UnityEngine.SceneManagement;

public class ShipChange : MonoBehaviour {

    public string next;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Any touch or a held Space loads the next scene, so it fires on the first frame of input.
        if (Input.GetKey(KeyCode.Space) || Input.touchCount > 0)
        {
            SceneManager.LoadScene(next);
        }
    }
}
