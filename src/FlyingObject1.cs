/*
 * Launches this object each time throwStart is set: the Rigidbody2D turns dynamic and flies left
 * at (-9, 18), spinning the opposite way at -280.
 */
using UnityEngine;

public class FlyingObject1 : MonoBehaviour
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
        rb.angularVelocity = -280;
        transMot = new Vector2(-9, 18);
        rb.velocity = transMot;
    }
}
