/*
 * Runs the shop scene's ticket economy directly on PlayerPrefs. On start it fills in the starting
 * totals when either saved count is missing. A purchase checks the saved ticket total against the
 * prize price, subtracts the price, records the prize, then runs the win check and the inventory
 * save.
 */
using UnityEngine;

public class ShopController : MonoBehaviour
{

    public GameObject prize1;
    public GameObject prize2;
    public GameObject prize3;
    private PrizeScript prize1Script;
    private PrizeScript prize2Script;
    private PrizeScript prize3Script;
    public int startingTickets;
    public int startingCoins;
    public WinConditionCheck winCon;
    public InventoryManager inv;
    
    void Start()
    {   
        // Both keys must exist; if either is missing, both are overwritten with the starting
        // values, so a saved coin count on its own is replaced.
        if(PlayerPrefs.HasKey("PlayerTicketCountKey") && PlayerPrefs.HasKey("PlayerCoinCountKey"))
        {
            prize1Script = prize1.GetComponent<PrizeScript>();
            prize2Script = prize2.GetComponent<PrizeScript>();
            prize3Script = prize3.GetComponent<PrizeScript>();
        }
        else
        {
            Debug.LogWarning("Here in the shop controller script, there is no playerprefs key for ticket count and coin count");
            PlayerPrefs.SetInt("PlayerTicketCountKey", startingTickets);
            PlayerPrefs.SetInt("PlayerCoinCountKey", startingCoins);

            prize1Script = prize1.GetComponent<PrizeScript>();
            prize2Script = prize2.GetComponent<PrizeScript>();
            prize3Script = prize3.GetComponent<PrizeScript>();
        }

        SaveData();
    }  

    /// <summary>
    /// Runs the win check before the inventory manager writes PlayerPrefs to disk.
    /// </summary>
    public void SaveData(){
        winCon.CheckWin();
        inv.SaveGame();   
    }

    public int GetPlayerTicketCount(){
        return PlayerPrefs.GetInt("PlayerTicketCountKey");
    }

    public int GetPlayerCoinCount(){
        return PlayerPrefs.GetInt("PlayerCoinCountKey");
    }

    //Returns true and subtracts the tickets if the player has the amount of tickets required to buy the prize, else it returns false
    public bool BuyItemWithTickets(PrizeScript prize){
        // Example: with 12 tickets, price 10 passes and leaves 2; with 9 tickets it fails and
        // nothing changes.
        if(PlayerPrefs.GetInt("PlayerTicketCountKey") >= prize.GetPrice())
        {
            SubtractTickets(prize.GetPrice());
            prize.BuyPrize();
            SaveData();
            inv.SaveGame();
            winCon.CheckWin();
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool HasEnoughTickets(int price){
        if(PlayerPrefs.GetInt("PlayerTicketCountKey") >= price)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void SubtractTickets(int tickets){
        // Callers check the balance first; this lowers the stored total by the full amount, with
        // no clamping.
        PlayerPrefs.SetInt("PlayerTicketCountKey", (PlayerPrefs.GetInt("PlayerTicketCountKey")) - tickets);
        PlayerPrefs.Save();
        SaveData();
        inv.SaveGame();
        winCon.CheckWin();
    }
}
