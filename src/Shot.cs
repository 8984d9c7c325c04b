using UnityEngine;

public class Shot : MonoBehaviour {

    public GameObject shot;
    public Transform shotSpawn;
    public float fireRate;


    private float nextFire;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Spawns one shot every fireRate seconds; nextFire starts at 0, so the first shot fires
        // right away.
        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            Instantiate(shot, shotSpawn.position, shotSpawn.rotation);
        }
	}
}
