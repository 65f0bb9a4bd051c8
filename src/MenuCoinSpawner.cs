/*
 * Drops decorative coins on the menu. A coroutine that restarts itself spawns a coin at a random
 * point inside the configured box, waits 0.2 to 0.7 seconds, then repeats. Each coin is destroyed
 * after secondsToDie.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuCoinSpawner : MonoBehaviour
{
    
    private GameObject recentlySpawnedCoin;
    private GameObject coinToBeSpawned;
    public GameObject coin1Prefab;
    public GameObject coin5Prefab;
    public float leftSpawnLimitX;
    public float rightSpawnLimitX;
    public float upperSpawnLimitY;
    public float lowerSpawnLimitY;
    public float leftSpawnLimitZ;
    public float rightSpawnLimitZ;
    public float secondsToDie;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(StartCoinSpawnLoop(Random.Range(0.2f,0.7f)));
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void SpawnCoin(){
        
        // Picks 0 to 3, and only 2 selects coin5Prefab, so about one coin in four uses it.
        int coinValue = Random.Range(0,4);
        if(coinValue == 2){coinToBeSpawned = coin5Prefab;}
        else{coinToBeSpawned = coin1Prefab;}

        Vector3 spawnLocation = new Vector3(Random.Range(leftSpawnLimitX, rightSpawnLimitX), Random.Range(lowerSpawnLimitY, upperSpawnLimitY), Random.Range(leftSpawnLimitZ, rightSpawnLimitZ));
        recentlySpawnedCoin = Instantiate(coinToBeSpawned, spawnLocation, Quaternion.identity);
        Destroy(recentlySpawnedCoin, secondsToDie);
    }
    IEnumerator StartCoinSpawnLoop(float seconds){
        SpawnCoin();
        
        yield return new WaitForSeconds(seconds);
            
        // Each pass starts a new coroutine with a new random delay, so the loop runs until this
        // GameObject is deactivated or destroyed.
        StartCoroutine(StartCoinSpawnLoop(Random.Range(0.2f,0.7f)));
    }
}
