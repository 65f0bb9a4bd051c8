/*
 * Adds a confirm step before leaving for the shop: AreYouSure locks the shop button and shows the
 * prompt, Nevermind undoes both, and YesImSure saves PlayerPrefs and then loads the scene at
 * shopSceneNumber.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GoToShopScript : MonoBehaviour
{   
    public GameObject areYouSureMenu;
    public int shopSceneNumber = 2;
    public Button goToShopButton;

    void Start(){
        
    }

    public void AreYouSure(){
        goToShopButton.interactable = false;
        areYouSureMenu.SetActive(true);
    }

    public void YesImSure(){
        PlayerPrefs.Save();
        SceneManager.LoadScene(shopSceneNumber);
    }

    public void Nevermind(){
        goToShopButton.interactable = true;
        areYouSureMenu.SetActive(false);
    }
}
