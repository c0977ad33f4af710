/*
 * Launches this object each time throwStart is set: the Rigidbody2D turns dynamic and gets
 * velocity (12, 18) and a spin of 240.
 */
using UnityEngine;

public class FlyingObject2 : MonoBehaviour
{

    Rigidbody2D rb;
    Vector2 transMot;

    public bool throwStart;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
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
        transMot = new Vector2(12, 18);
        rb.velocity = transMot;
    }
}
