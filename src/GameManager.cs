using UnityEngine;

public class GameManager : MonoBehaviour
{   
    public int startingTickets;
    public int startingCoins;
    public int playerTicketCount;
    public int playerCoinCount;
    public GameObject dropZone;

    private string playerTicketCountKeyString;
    private string playerCoinCountKeyString;
    // Start is called before the first frame update
    void Start()
    {   
        playerTicketCountKeyString = "PlayerTicketCountKey";
        playerCoinCountKeyString = "PlayerCoinCountKey";

        // Both keys must exist before the save is loaded; otherwise the counts reset to their
        // starting values.
        if(PlayerPrefs.HasKey(playerTicketCountKeyString) && PlayerPrefs.HasKey(playerCoinCountKeyString)){
            playerTicketCount = PlayerPrefs.GetInt(playerTicketCountKeyString);
            playerCoinCount = PlayerPrefs.GetInt(playerCoinCountKeyString);
        }
        else{   
            playerTicketCount = startingTickets;
            playerCoinCount = startingCoins;
        }

        if(dropZone == null){
            dropZone = GameObject.FindGameObjectWithTag("DropZone");
        }

        // This saves at once, so the keys exist for the other scripts that read PlayerPrefs
        // directly.
        SaveGame();
        
    }

    //This is to be called when a user is spending tickets. 
    //If this method is about to execute when a coin has fallen into the dropzone, we must wait for the coin to hit the ground before we call this method
    private void SubtractTickets(int ticketsToBeSubtracted)
    {
        // Tickets never go below zero; for example, with 3 tickets and a request for 5, the count
        // becomes 0.
        if(playerTicketCount - ticketsToBeSubtracted < 0)
        {
            playerTicketCount = 0;
        }else
        {
            playerTicketCount -= ticketsToBeSubtracted;
        }
        SaveGame();
    }

    //Another method to spend tickets. If this returns true, the player can buy something. If this method returns false, the player cannot.
    //If true is returned, SubtractTickets is also called, no need to call SubtractTickets additionally if using this method.
    public bool SpendTicketsRequest(int ticketsToBeSpent){
        // Purchases are all or nothing, and an exact balance is allowed: 5 tickets buy a 5-ticket
        // item and leave 0.
        if(playerTicketCount < ticketsToBeSpent){
            return false;
        }
        else if(playerTicketCount >= ticketsToBeSpent){
            SubtractTickets(ticketsToBeSpent);
            return true;
        }
        else{
            return false;
        }
    }

    public void AddTickets(int ticketsToBeAdded){
        playerTicketCount += ticketsToBeAdded;
        SaveGame();
    }

    public void PenaltyTickets(int penaltyTickets){
        SubtractTickets(penaltyTickets);
        SaveGame();
    }

    public void SaveGame(){
        // A value of -1 is treated as invalid and is not written.
        if(playerTicketCount == -1 || playerCoinCount == -1){
            Debug.LogWarning("Cannot save data because one of the values is -1");
            return;
        }
        if(PlayerPrefs.HasKey(playerTicketCountKeyString) || PlayerPrefs.HasKey(playerCoinCountKeyString)){
            PlayerPrefs.SetInt(playerTicketCountKeyString, playerTicketCount);
            PlayerPrefs.SetInt(playerCoinCountKeyString, playerCoinCount);
            PlayerPrefs.Save();
        }
        else{
            PlayerPrefs.SetInt(playerTicketCountKeyString, playerTicketCount);
            PlayerPrefs.SetInt(playerCoinCountKeyString, playerCoinCount);
            PlayerPrefs.Save();
        }
    }

    public void LoadGame(){
        playerTicketCount = PlayerPrefs.GetInt(playerTicketCountKeyString);
        playerCoinCount = PlayerPrefs.GetInt(playerCoinCountKeyString);
    }

    public void StartNewGame(){
        // The keys are deleted and then rewritten by SaveGame below with the starting values.
        PlayerPrefs.DeleteKey(playerTicketCountKeyString);
        PlayerPrefs.DeleteKey(playerCoinCountKeyString);

        playerTicketCount = startingTickets;
        playerCoinCount = startingCoins;
        SaveGame();
    }

    public void WipeAllData(){
        // This deletes all PlayerPrefs, including prize counts, and the starting values are not
        // saved again until SaveGame runs.
        PlayerPrefs.DeleteAll();
        playerTicketCount = startingTickets;
        playerCoinCount = startingCoins;
    }
}
