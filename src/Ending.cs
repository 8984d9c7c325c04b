/*
 * Shows the author and finishing panels and hides the loading panel. One touch or held space loads
 * Menu and shows loading instead, while q or four touches quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Ending : MonoBehaviour {
    public GameObject loading;
    public GameObject dokon;
    public GameObject autors;

	// Use this for initialization
	void Start () {
        autors.SetActive(true);
        dokon.SetActive(true);
        loading.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        int count = Input.touchCount;
        bool key = Input.GetKey("space");
        if(count == 1 || key)
        {
            SceneManager.LoadScene("Menu");
            autors.SetActive(false);
            dokon.SetActive(false);
            loading.SetActive(true);
        }
        // Exactly four touches cannot also match the count == 1 test above, so this touch gesture
        // quits without starting the Menu load.
        if(Input.GetKey("q") || Input.touchCount == 4)
        {
            Application.Quit();
            print("exit");
        }
	}
}
