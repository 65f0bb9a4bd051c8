/*
 * Each frame, makes the continue button clickable exactly when PlayerPrefs holds a saved ticket
 * count, so a first launch shows it disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueChecker : MonoBehaviour
{
    public Button continueButton;
    public int startingCoins;
    public int startingTickets;

    void Update()
    {
        if(PlayerPrefs.HasKey("PlayerTicketCountKey"))
        {
            continueButton.interactable = true;
        }
        else
        {
            continueButton.interactable = false;
        }
    }
}
