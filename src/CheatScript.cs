/*
 * Edits the saved coin and ticket totals directly in PlayerPrefs, then writes them to disk with
 * Save.
 */
using UnityEngine;

public class CheatScript : MonoBehaviour
{
    public void Add100TicketsAndCoins()
    {
        PlayerPrefs.SetInt("PlayerCoinCountKey", PlayerPrefs.GetInt("PlayerCoinCountKey") + 100);
        PlayerPrefs.SetInt("PlayerTicketCountKey", PlayerPrefs.GetInt("PlayerTicketCountKey") + 100);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Resets to 0 coins and 5 tickets, overwriting any saved values.
    /// </summary>
    public void SetTicketsAndCoins(){
        PlayerPrefs.SetInt("PlayerCoinCountKey", 0);
        PlayerPrefs.SetInt("PlayerTicketCountKey", 5);
        PlayerPrefs.Save();
    }

}
