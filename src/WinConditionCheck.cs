/*
 * On Start, reads the three prize purchase counts saved in PlayerPrefs; the first time each is at
 * least one, it shows the win prompt, adds 100 coins and saves a HasWon flag so the reward is not
 * granted again.
 */
using UnityEngine;

public class WinConditionCheck : MonoBehaviour
{
    [SerializeField] public GameObject WinPrompt;

    public int prize1Bought = 0, prize2Bought = 0, prize3Bought = 0;
    public bool hasWon = false;

    // Start is called before the first frame update

    void Start()
    {
        // CheckWin rereads the counts itself, so it does not depend on the assignments below.
        CheckWin();
        prize1Bought = PlayerPrefs.GetInt("Prize1TimesPurchased");
        prize2Bought = PlayerPrefs.GetInt("Prize2TimesPurchased");
        prize3Bought = PlayerPrefs.GetInt("Prize3TimesPurchased");

        if (prize1Bought >= 1 && prize2Bought >= 1 && prize3Bought >= 1)
        {
            hasWon = true;
            // CheckWin above has already granted a new win, so storing HasWon here only keeps it
            // from being granted again.
            PlayerPrefs.SetInt("HasWon", 1);
            PlayerPrefs.Save();
        }
    }

    public void CheckWin()
    {
        // GetInt returns 0 for a missing key, so a fresh save counts as not yet won.
        if (PlayerPrefs.GetInt("HasWon") != 1)
        {
            prize1Bought = PlayerPrefs.GetInt("Prize1TimesPurchased");
            prize2Bought = PlayerPrefs.GetInt("Prize2TimesPurchased");
            prize3Bought = PlayerPrefs.GetInt("Prize3TimesPurchased");

            if (prize1Bought >= 1 && prize2Bought >= 1 && prize3Bought >= 1 && hasWon == false)
            {
                PlayerPrefs.SetInt("HasWon", 1);
                WinPrompt.SetActive(true);
                hasWon = true;
                // A missing coin key reads as 0, so that balance becomes 100.
                PlayerPrefs.SetInt("PlayerCoinCountKey", PlayerPrefs.GetInt("PlayerCoinCountKey") + 100);
                PlayerPrefs.Save();
            }
            else
                return;
        }
        else
            return;
    }
}
