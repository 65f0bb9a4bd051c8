/*
 * Moves the pusher back and forth along x through its Rigidbody. Each physics step it moves speed
 * units toward negative x until it is more than amountToMoveForward from its start, then moves
 * back until it passes its start again.
 */
using UnityEngine;

public class PusherScript : MonoBehaviour
{

    private Vector3 startingVector3;
    private Vector3 forwardPositionVector3;
    public float amountToMoveForward;
    public float speed;
    float toMove = 0;
    bool movingForward;
    bool movingBackward;
    // Start is called before the first frame update
    void Start()
    {
        startingVector3 = transform.position;
        forwardPositionVector3 = new Vector3((amountToMoveForward * -1), gameObject.transform.position.y, gameObject.transform.position.z);
        //traveling backwards is positive
        //traveling forwards is negative
        movingForward = true;
    }

    void FixedUpdate()
    {
        if(movingForward){
            gameObject.GetComponent<Rigidbody>().MovePosition(new Vector3(gameObject.transform.position.x - speed, gameObject.transform.position.y, gameObject.transform.position.z));
        }
        if(movingBackward){
            gameObject.GetComponent<Rigidbody>().MovePosition(new Vector3(gameObject.transform.position.x + speed, gameObject.transform.position.y, gameObject.transform.position.z));
        }
        // Example: with start x 0, amountToMoveForward 2 and speed 0.1, the pusher turns backward
        // once x drops below -2 and forward again once x rises above 0.
        if(gameObject.transform.position.x + amountToMoveForward < startingVector3.x)
        {
            movingBackward = true;
            movingForward = false;
        }
        if(gameObject.transform.position.x > startingVector3.x){
            movingBackward = false;
            movingForward = true;
        }
    }
}
