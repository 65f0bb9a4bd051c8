/*
 * Displays how many of each prize the player owns, along with the ticket and coin totals. It reads
 * them from PlayerPrefs every frame and writes PlayerPrefs to disk on start and every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InventoryManager : MonoBehaviour
{   

    public PrizeScript p1;
    public PrizeScript p2;
    public PrizeScript p3;
    public Text p1Text;
    public Text p2Text;
    public Text p3Text;
    public Text coinsText;
    public Text ticketsText;

    /// <summary>
    /// These are the keys PrizeScript writes for prizes named Prize1 to Prize3; a prize that was
    /// never bought reads as 0.
    /// </summary>
    private string prize1Purchases = "Prize1TimesPurchased";
    private string prize2Purchases = "Prize2TimesPurchased";
    private string prize3Purchases = "Prize3TimesPurchased";

    void Start()
    {
        SaveGame();
    }

    void Update()
    {   
        p1Text.text = PlayerPrefs.GetInt(prize1Purchases) + "x trophies owned";
        p2Text.text = PlayerPrefs.GetInt(prize2Purchases) + "x trophies owned";
        p3Text.text = PlayerPrefs.GetInt(prize3Purchases) + "x trophies owned";
        ticketsText.text = PlayerPrefs.GetInt("PlayerTicketCountKey") + "x tickets owned";
        coinsText.text = PlayerPrefs.GetInt("PlayerCoinCountKey") + "x coins owned";

        SaveGame();
    }

    public void SaveGame(){
        PlayerPrefs.Save();
    }

}
