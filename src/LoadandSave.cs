/*
 * When a scene starts, marks it as reached by setting the PlayerPrefs flag postuplevN to 1, chosen
 * by the active scene name. Scenes other than Level 1 to Level 13 write nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadandSave : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        Scene currentScene = SceneManager.GetActiveScene();
        string sceneName = currentScene.name;
        print(sceneName);
        // The "Level 1" flag is the one Menu reads in Start to unlock its level-select button.
        switch (sceneName)
        {
            case "Level 1":
                PlayerPrefs.SetInt("postuplev1", 1);
                print("výběr aktivní");
                break;
        }
        // Scene names map one to one to keys, e.g. "Level 7" sets postuplev7. Unmatched names such
        // as Menu or Level Bonus fall through with no write.
        switch (sceneName)
        {
            case "Level 1":
                PlayerPrefs.SetInt("postuplev1", 1);
                break;

            case "Level 2":
                PlayerPrefs.SetInt("postuplev2", 1);
                break;

            case "Level 3":
                PlayerPrefs.SetInt("postuplev3", 1);
                break;

            case "Level 4":
                PlayerPrefs.SetInt("postuplev4", 1);
                break;

            case "Level 5":
                PlayerPrefs.SetInt("postuplev5", 1);
                break;

            case "Level 6":
                PlayerPrefs.SetInt("postuplev6", 1);
                break;

            case "Level 7":
                PlayerPrefs.SetInt("postuplev7", 1);
                break;

            case "Level 8":
                PlayerPrefs.SetInt("postuplev8", 1);
                break;

            case "Level 9":
                PlayerPrefs.SetInt("postuplev9", 1);
                break;

            case "Level 10":
                PlayerPrefs.SetInt("postuplev10", 1);
                break;

            case "Level 11":
                PlayerPrefs.SetInt("postuplev11", 1);
                break;

            case "Level 12":
                PlayerPrefs.SetInt("postuplev12", 1);
                break;

            case "Level 13":
                PlayerPrefs.SetInt("postuplev13", 1);
                break;

        }
    }

	// Update is called once per frame
	void Update () {
		
	}
}
