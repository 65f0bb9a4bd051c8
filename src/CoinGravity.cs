/*
 * Pushes the Rigidbody down by gravity times mass each physics step, so acceleration does not
 * depend on mass.
 */
using UnityEngine;

public class CoinGravity : MonoBehaviour
{
    public float gravity;

    void FixedUpdate()
    {
        Rigidbody rb = gameObject.GetComponent<Rigidbody>();
        rb.AddForce(Vector3.down * gravity * rb.mass);
    }
}
