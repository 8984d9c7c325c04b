using UnityEngine;

public class kolečko_skript : MonoBehaviour {

    public GameObject kolečko;
    public float rotace;
    // Use this for initialization
    void Start () {
        kolečko.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0, 0, rotace * Time.deltaTime * 100);
    }
    /// <summary>
    /// Hides kolečko when the player touches it; it is made active again in Start.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            kolečko.SetActive(false);
        }
    }
}
