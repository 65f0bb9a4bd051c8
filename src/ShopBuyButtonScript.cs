/*
 * Drives a shop button in one of two modes: with a prize assigned, it buys that prize through the
 * ShopController; without one, it trades a ticket for coins. Each frame it enables the button only
 * when the saved ticket total covers the cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopBuyButtonScript : MonoBehaviour
{   
    public GameObject prizeThisIsAttachedTo;
    private PrizeScript prize;
    private ShopController shop;
    private Button thisButton;

    void Start(){
        // With no prize, prize and shop stay null, so only the coin-buying path applies.
        if(prizeThisIsAttachedTo == null){
            thisButton = gameObject.GetComponent<Button>();
            return;
        }
        else{
            thisButton = gameObject.GetComponent<Button>();
            prize = prizeThisIsAttachedTo.GetComponent<PrizeScript>();
            shop = GameObject.FindGameObjectWithTag("Shop").GetComponent<ShopController>();
        }
    }

    void Update()
    {   
        if(prizeThisIsAttachedTo == null){
            CanBuyCoins();
            return;
        }
        CanBuy();
    }

    public void Buy(){
        shop.BuyItemWithTickets(prize);
    }

    public void BuyCoins(){
        // Trades 1 ticket for 5 coins and relies on CanBuyCoins to have disabled the button below
        // 1 ticket.
        PlayerPrefs.SetInt("PlayerCoinCountKey", (PlayerPrefs.GetInt("PlayerCoinCountKey") + 5));
        PlayerPrefs.SetInt("PlayerTicketCountKey", (PlayerPrefs.GetInt("PlayerTicketCountKey") - 1));
        PlayerPrefs.Save();
    }

    public void CanBuyCoins(){
        if(PlayerPrefs.GetInt("PlayerTicketCountKey") >= 1){thisButton.interactable = true;}
            else{thisButton.interactable = false;}
    }

    void CanBuy(){
        if(shop.HasEnoughTickets(prize.GetPrice())){
            thisButton.interactable = true;
        }
        else{
            thisButton.interactable = false;
        }
    }
}
