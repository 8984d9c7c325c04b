/*
 * Level-select button handlers. Each handler passes a fixed scene name to načíst, which loads that
 * scene, and zpět returns to Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class vyberlevelu : MonoBehaviour {
    public void načíst(string scene)
    {
        SceneManager.LoadScene(scene);
    }
    public void l1()
    {
        načíst("Level 1");
    }
    public void l2()
    {
        načíst("Level 2");
    }
    public void l3()
    {
        načíst("Level 3");
    }
    public void l4()
    {
        načíst("Level 4");
    }
    public void l5()
    {
        načíst("Level 5");
    }
    public void l6()
    {
        načíst("Level 6");
    }
    /// <summary>
    /// From here on, the handler numbers and scene numbers differ: l7 loads Level 8, l8 loads Level
    /// 9, and l9 loads Level 10.
    /// </summary>
    public void l7()
    {
        načíst("Level 8");
    }
    public void l8()
    {
        načíst("Level 9");
    }
    public void l9()
    {
        načíst("Level 10");
    }
    public void lB()
    {
        načíst("Level Bonus");
    }
    public void zpět()
    {
        načíst("Menu");
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
