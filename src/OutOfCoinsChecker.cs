/*
 * Shows an out-of-coins prompt, or an out-of-both prompt, based on the saved coin and ticket
 * totals. Each CheckForConditions call starts its own coroutine, which waits three seconds,
 * rereads PlayerPrefs and then updates the prompts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OutOfCoinsChecker : MonoBehaviour
{
    public GameObject outOfCoinsPrompt;
    public GameObject outOfBothPrompt;
    public bool outOfCoins;
    public bool outOfTickets;

    void Start()
    {
        outOfCoins = false;
        outOfTickets = false;
        UpdateBools();
        CheckForConditions();
    }

    private void UpdateBools()
    {   
        // Only an exact 0 counts as out, and a missing key also reads as 0.
        if(PlayerPrefs.GetInt("PlayerCoinCountKey") == 0){
            outOfCoins = true;
        }else{
            outOfCoins = false;
        }

        if(PlayerPrefs.GetInt("PlayerTicketCountKey") == 0){
            outOfTickets = true;
        }else{
            outOfTickets = false;
        }
    }

    public void CheckForConditions()
    {
        StartCoroutine(CheckConditions());
    }

    IEnumerator CheckConditions(){

        yield return new WaitForSeconds(3);

        UpdateBools();

        // Neither prompt is hidden while coins remain, so a prompt that is already open stays up.
        if(outOfCoins && outOfTickets)
        {
            outOfBothPrompt.SetActive(true);
            outOfCoinsPrompt.SetActive(false);
        }
        else if(outOfCoins){
            
            outOfCoinsPrompt.SetActive(true);
            outOfBothPrompt.SetActive(false);
        }
    }
}
