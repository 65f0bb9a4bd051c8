/*
 * Keeps a drop button disabled while the slider dropper is in its post-drop delay or the game
 * manager reports no coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisablerScript : MonoBehaviour
{

    public SliderDropper sliderDropper;
    private Button thisButton;
    private GameManager gameManager;

    void Start(){
        gameManager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        thisButton = gameObject.GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        if(sliderDropper.IsDelayed()){
            thisButton.interactable = false;
        }
        else{
            thisButton.interactable = true;
        }

        // This check runs second so it wins: with 0 coins the button stays disabled even outside
        // the delay.
        if(gameManager.playerCoinCount <= 0){
            thisButton.interactable = false;
        }
    }
}
