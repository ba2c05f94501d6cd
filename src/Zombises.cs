using UnityEngine;

/// <summary>
/// Spawns kanefekti at its own pose whenever it touches the Player.
/// </summary>
public class Zombises : MonoBehaviour {

    public GameObject kanefekti;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "Player")
        {
            Instantiate(kanefekti, transform.position, transform.rotation);
            
        }
    }
}
