using UnityEngine;

public class kolo_svit : MonoBehaviour
{
    public GameObject kolsvit;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    void OnCollisionEnter2D(Collision2D col)
    {
        // Hides kolsvit when it collides with an object tagged "kolo".
        if (col.collider.CompareTag("kolo"))
        {
            kolsvit.SetActive(false);
        }
    }
}
