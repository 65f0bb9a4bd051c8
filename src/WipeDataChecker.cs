/*
 * Disables the wipe button when pressed, and separately erases every PlayerPrefs key.
 */
using UnityEngine;
using UnityEngine.UI;

public class WipeDataChecker : MonoBehaviour
{
    [SerializeField] public Button wipeButton;

    public void ButtonPressed()
    {
        wipeButton.interactable = false;
    }

    public void WipeData()
    {
        PlayerPrefs.DeleteAll();
    }
}
