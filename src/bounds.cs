using UnityEngine;

public class bounds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Anything whose trigger collider leaves this bounds area is destroyed.
    /// </summary>
    void OnTriggerExit2D(Collider2D col)
    {
        Destroy(col.gameObject);
    }
    void OnCollisionEnter2D(Collision2D coll)
    {
        // Objects tagged "au" that touch the bounds are destroyed.
        if (coll.collider.CompareTag("au"))
        {
            Destroy(coll.collider.gameObject);
        }
    }
}
