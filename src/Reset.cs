using UnityEngine;
using UnityEngine.SceneManagement;

public class Reset : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown fires once per press, not on every frame while held.
		if(Input.GetKeyDown("r"))
        {
            // Deletes every saved key, including all level progress, then returns to Menu.
            PlayerPrefs.DeleteAll();
            SceneManager.LoadScene("Menu");
        }
	}
    public void reset()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("Menu");
    }
    
}
