using UnityEngine;

public class Shipparent : MonoBehaviour {
    public Transform parent;
    public float speed;
    public GameObject child;
    // Use this for initialization
    void Start () {
        // Reparents child's parent, not child itself, under parent.
        child.transform.parent.SetParent(parent);
    }
	
	// Update is called once per frame
	void Update () {
        // From 55 s on, the ship's parent is detached every frame and the child slides along local
        // X at speed units per second.
        if(Time.timeSinceLevelLoad >= 55)
        {
            child.transform.parent.SetParent(null);
            child.transform.Translate(speed * Time.deltaTime, 0, 0);
        }
    }
}
