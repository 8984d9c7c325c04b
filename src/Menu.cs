/*
 * Main-menu button handlers that each load a scene or quit. Start enables the level-select button
 * only once postuplev1 has been saved.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour {
    public Button button;
    public void novhra()
    {
        SceneManager.LoadScene("Komix1");
    }

    public void konec()
    {
            Application.Quit();    
    }

    public void ohře()
    {
        SceneManager.LoadScene("O hře");
    }

    public void vyber()
    {
        SceneManager.LoadScene("Výběr levelů");
    }

	// Use this for initialization
	void Start () {
        int postup = PlayerPrefs.GetInt("postuplev1");
        print("postuplev 1 =" + postup);
        // The button is disabled first, so a missing key, for which GetInt returns 0, leaves it
        // locked.
        button.interactable = false;
        if (postup > 0)
        {
           print("výb akt menu");
            button.interactable = true;
        }
  }
	
	// Update is called once per frame
	void Update () {
	}
}
