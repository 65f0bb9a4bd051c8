using UnityEngine;

public class BackdropSpinner : MonoBehaviour
{

    public float eulerVelocity;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The spin is applied per frame, not per second, so the rotation speed depends on frame
        // rate.
        gameObject.transform.eulerAngles = new Vector3(0f,0f,gameObject.transform.eulerAngles.z + eulerVelocity);
    }

    void FixedUpdate()
    {
        
    }
}
