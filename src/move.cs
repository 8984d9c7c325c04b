using UnityEngine;

public class move : MonoBehaviour {

    public Rigidbody2D rb;
    public float speed;
    public bool rel;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // When rel is false the force is applied along the body's own up axis; when true, along
        // world up.
        if (!rel)
        {
            // Force scales with deltaTime in Update, so it is applied once per rendered frame.
            rb.AddRelativeForce(new Vector2(0, speed * Time.deltaTime * 10));
        }
        if (rel)
        {
            rb.AddForce(new Vector2(0, speed * Time.deltaTime * 10));
        }
    }
}
