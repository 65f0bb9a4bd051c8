using UnityEngine;

public class DeathTimer : MonoBehaviour
{

    public float timeDelay;
    // Start is called before the first frame update
    void Start()
    {
        destroyAfterSomeTime(timeDelay);
    }

    void destroyAfterSomeTime(float timeDelay){
        // Unity destroys the object after timeDelay seconds, so a delay of zero removes it at the
        // end of the current frame.
        Destroy(gameObject, timeDelay);
    }
}
