/*
 * Switches between the main, options and credits panels: each Show method activates its own panel
 * and deactivates the other two, so exactly one panel is visible afterwards.
 */
using UnityEngine;

public class MainMenuManager : MonoBehaviour
{

    public GameObject MainMenu;
    public GameObject OptionsMenu;
    public GameObject CreditsMenu;

    public void ShowMainMenu(){
        MainMenu.SetActive(true);
        OptionsMenu.SetActive(false);
        CreditsMenu.SetActive(false);
    }

    public void ShowOptionsMenu(){
        MainMenu.SetActive(false);
        OptionsMenu.SetActive(true);
        CreditsMenu.SetActive(false);
    }

    public void ShowCreditsMenu(){
        MainMenu.SetActive(false);
        OptionsMenu.SetActive(false);
        CreditsMenu.SetActive(true);
    }
}
