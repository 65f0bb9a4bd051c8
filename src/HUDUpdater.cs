/*
 * Shows the saved coin and ticket totals as text, rereading PlayerPrefs every frame so changes
 * made by any script appear on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDUpdater : MonoBehaviour
{

    public Text coinText;
    public Text ticketText;


    void Start(){
        if(PlayerPrefs.HasKey("PlayerTicketCountKey"))
        {
            coinText.text = "Coins: " + PlayerPrefs.GetInt("PlayerCoinCountKey");
            ticketText.text = "Tickets: " + PlayerPrefs.GetInt("PlayerTicketCountKey");
        }
    }
    void Update()
    {
        // A missing key reads as 0.
        coinText.text = "Coins: " + PlayerPrefs.GetInt("PlayerCoinCountKey");
        ticketText.text = "Tickets: " + PlayerPrefs.GetInt("PlayerTicketCountKey");
    }
}
