/*
 * Launches this object each time throwStart is set: the Rigidbody2D turns dynamic and flies left
 * at (-10, 21) with a spin of 240.
 */
using UnityEngine;

public class FlyingObject3 : MonoBehaviour {

    public bool throwStart;

    Rigidbody2D rb;
    Vector2 transMot;

    // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody2D>();
    }
	
	// Update is called once per frame
	void Update () {
        if (throwStart)
        {
            Throw();
            // Clearing the flag keeps the throw from resetting velocity every frame.
            throwStart = false;
        }
        
	}

    void Throw()
    {
        rb.bodyType = RigidbodyType2D.Dynamic;
        rb.angularVelocity = 240;
        transMot = new Vector2(-10, 21);
        rb.velocity = transMot;
    }
}
