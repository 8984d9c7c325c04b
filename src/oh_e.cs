using UnityEngine;
using UnityEngine.SceneManagement;

public class ohře : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
    public void zpět()
    {
        // Back button handler that returns to Menu.
        SceneManager.LoadScene("Menu");
    }

	// Update is called once per frame
	void Update () {
		
	}
}
