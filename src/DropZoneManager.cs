/*
 * Scores coins that land in the drop zone. Each collision with a Coin-tagged object credits its
 * ticket value to the game manager, removes the coin, plays a sound and asks the out-of-coins
 * checker to check again.
 */
using UnityEngine;

public class DropZoneManager : MonoBehaviour
{
    private GameManager gameManager;
    public AudioSource chaChing;
    public OutOfCoinsChecker oocc;

    void Start(){
        gameManager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
    }

    void OnCollisionEnter(Collision collision)
    {

        if(collision.transform.CompareTag("Coin")){
            CoinHitDropZone(collision.gameObject);
        }
    }

    void CoinHitDropZone(GameObject coin){

        Coin coinComponent;
        
        // A Coin-tagged object without a Coin component is destroyed and earns no tickets.
        if(!coin.TryGetComponent(out coinComponent)){
            Debug.LogWarning("Something fell into the DropZone that had the tag Coin but did not have a Coin script.");
            Destroy(coin);
            return;
        }

        gameManager.AddTickets(coin.GetComponent<Coin>().GetTicketValue());
        coin.GetComponent<Coin>().DestroyCoin();
        chaChing.Play();
        oocc.CheckForConditions();
    }
}
