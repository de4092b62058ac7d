/*
 * Moves the player's rigidbody each physics step. It keeps z speed at or above velocitymin, W and
 * S push along z, and A and D push sideways.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float forwardforce;
    public float sidewaysforce;
    public int velocitymin;
    public Rigidbody rb;


    private void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.velocity = new Vector3(0f, 0f, velocitymin);
    }

  
    void FixedUpdate()
    {
        if (rb.velocity.z<velocitymin)
            rb.velocity = new Vector3(rb.velocity.x, rb.velocity.y, velocitymin);
        if (Input.GetKey("w"))
        {
            rb.AddForce(0, 0, forwardforce/50);
        
        }
        if (Input.GetKey("s") && rb.velocity.z > velocitymin)
        {
            // S pushes twice as hard as W, at forwardforce/25, and only while z speed is above
            // velocitymin, which the clamp above keeps as a floor.
            rb.AddForce(0, 0, -forwardforce/50*2);
        }
        if (Input.GetKey("a"))
        {
            rb.AddForce(-sidewaysforce, 0, 0);
        }
        if (Input.GetKey("d"))
        {
            rb.AddForce(sidewaysforce, 0, 0);
        }
    }
}
