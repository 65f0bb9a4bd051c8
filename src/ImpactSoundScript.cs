/*
 * Plays a random coin clank when a collision is faster than magnitudeRequiredToMakeNoise, by
 * spawning one of five sound prefabs.
 */
using UnityEngine;

public class ImpactSoundScript : MonoBehaviour
{

    private GameObject sound;
    public GameObject coinClank1;
    public GameObject coinClank2;
    public GameObject coinClank3;
    public GameObject coinClank4;
    public GameObject coinClank5;
    public float magnitudeRequiredToMakeNoise;
    // Start is called before the first frame update
    void Start()
    {
        sound = null;
    }

    void OnCollisionEnter(Collision collision){
        // Compares the relative speed of the two bodies, so a gentle contact below the threshold
        // makes no sound.
        if(collision.relativeVelocity.magnitude > magnitudeRequiredToMakeNoise){
            playSound();
        }
    }

    void playSound(){   
        // The integer overload excludes the upper bound, so this yields 1 to 5, one value per
        // clank.
        int whatSound = Random.Range(1, 6);
        switch(whatSound){
            case 1:
                sound = coinClank1;
                break;
            case 2:
                sound = coinClank2;
                break;
            case 3:
                sound = coinClank3;
                break;
            case 4:
                sound = coinClank4;
                break;
            case 5:
                sound = coinClank5;
                break;
            default:
                sound = coinClank1;
                break;
        }
        Instantiate(sound);
    }
}
