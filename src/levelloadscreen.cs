using UnityEngine;

/// <summary>
/// Contains only empty Start and Update, so it has no effect at runtime.
/// </summary>
public class levelloadscreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    
}
