/*
 * Tracks how many times one prize has been bought. The count is loaded and saved under a
 * PlayerPrefs key chosen by the GameObject's name. Only the names Prize1, Prize2 and Prize3 read
 * or write storage; with any other name, only the in-memory count changes.
 */
using UnityEngine;

public class PrizeScript : MonoBehaviour
{   
    public int timesPurchased;
    public int prizeTicketPrice;
    private ShopController shop;

    void Start(){

        shop = GameObject.FindGameObjectWithTag("Shop").GetComponent<ShopController>();

        // A stored count is loaded when this prize's own key exists, and the object name decides
        // which key is read.
        if(PlayerPrefs.HasKey(gameObject.name + "TimesPurchased"))
        {
            if(gameObject.name == "Prize1"){
                timesPurchased = PlayerPrefs.GetInt("Prize1TimesPurchased");
            }
            else if(gameObject.name == "Prize2"){
                timesPurchased = PlayerPrefs.GetInt("Prize2TimesPurchased");
            }
            else if(gameObject.name == "Prize3"){
                timesPurchased = PlayerPrefs.GetInt("Prize3TimesPurchased");
            }
        }
    }

    /// <summary>
    /// Spends no tickets itself; ShopController.BuyItemWithTickets subtracts the price before
    /// calling this.
    /// </summary>
    public void BuyPrize()
    {
        // Increments the field and the stored value separately; the stored value is read back and
        // raised by one, so a missing key becomes 1.
        timesPurchased += 1;
        if(gameObject.name == "Prize1"){
            PlayerPrefs.SetInt("Prize1TimesPurchased", PlayerPrefs.GetInt("Prize1TimesPurchased") + 1);
        }
        else if(gameObject.name == "Prize2"){
            PlayerPrefs.SetInt("Prize2TimesPurchased", PlayerPrefs.GetInt("Prize2TimesPurchased") + 1);
        }
        else if(gameObject.name == "Prize3"){
            PlayerPrefs.SetInt("Prize3TimesPurchased", PlayerPrefs.GetInt("Prize3TimesPurchased") + 1);
        }
        PlayerPrefs.Save();
    }

    public int GetPrice(){
        return prizeTicketPrice;
    }

    public int GetTimesPurchased(){
        return timesPurchased;
    }
}
