/*
 * Drops coins from a dropper that follows a UI slider. UpdateCurrentPosition maps the slider value
 * to the z coordinate. DropCoin1 spends one of the game manager's coins, spawns coin1 here, and
 * then blocks further drops, and DisablerScript's button, for secondsBetweenDrops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SliderDropper : MonoBehaviour
{

    public Slider sliderUI;
    public GameManager gameManager;
    private float currentPosition;
    public float secondsBetweenDrops;
    private bool isDelayed;
    public GameObject coin1;

    void Start()
    {
        if(coin1 == null){
            Debug.LogError("Hey you're missing the coin1 prefab reference.");
            return;
        }
    }

    void Update()
    {

    }

    public void UpdateCurrentPosition(){

        // The value is negated, so slider value 3 puts the dropper at z = -3; x and y stay fixed.
        currentPosition = sliderUI.value * -1;
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, currentPosition);
    }

    public void DropCoin1(){
        if(!isDelayed){
            if(gameManager.playerCoinCount > 0){

                // The coin is deducted and saved before the spawn, so the stored total drops as
                // soon as a drop is accepted.
                gameManager.playerCoinCount -= 1;
                gameManager.SaveGame();

                GameObject newCoinObject = Instantiate(coin1, gameObject.transform.position, Quaternion.identity);
                newCoinObject.transform.eulerAngles = new Vector3(270,0,90);

                StartCoroutine(DropDelay());
            }
        }
    }

    IEnumerator DropDelay(){
        isDelayed = true;

        yield return new WaitForSeconds(secondsBetweenDrops);
        
        isDelayed = false;
    }

    public bool IsDelayed(){
        return isDelayed;
    }
}
