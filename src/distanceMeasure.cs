/*
 * Remembers where the object started and moves it back there when it collides with a
 * non-"baseColliders" object whose circle colliders overlap by more than 0.2.
 */
using UnityEngine;


public class distanceMeasure : MonoBehaviour {

    private Vector3 startPosition;
    // Use this for initialization
    void Start () {

        // The two-argument constructor leaves z at 0.
        startPosition = new Vector3(transform.position.x, transform.position.y);


    }
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag != "baseColliders")
        {
            float distance = Vector3.Distance(other.transform.position, transform.position);


            // Radii 0.5 and 0.5 at distance 0.7 give 0.9 < 1.0, so the object is reset.
            if (distance + 0.2 < other.gameObject.GetComponent<CircleCollider2D>().radius + this.gameObject.GetComponent<CircleCollider2D>().radius)
            {

                Debug.Log("Overlaping" + distance);
                
                transform.position = startPosition;

            }

        }




    }




}
