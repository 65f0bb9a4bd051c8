/*
 * Holds a coin's coin and ticket values for other scripts to read, plus helpers that resize the
 * coin uniformly and destroy its GameObject.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
    
    public int coinValue;
    public int ticketValue;

   public int GetCoinValue(){
        return coinValue;
    }   

    public int GetTicketValue()
    {
        return ticketValue;
    }

    public void SetCoinValue(int newCoinValue)
    {
        coinValue = newCoinValue;
    }

    public void SetTicketValue(int newTicketValue)
    {
        ticketValue = newTicketValue;
    }

    /// <summary>
    /// Sets every axis to the same value, so 2 gives a scale of (2, 2, 2).
    /// </summary>
    public void ScaleUp(float scaleToSize)
    {
        gameObject.transform.localScale = new Vector3(scaleToSize, scaleToSize, scaleToSize);
    }

    public void DestroyCoin()
    {
        Destroy(gameObject);
    }
}
