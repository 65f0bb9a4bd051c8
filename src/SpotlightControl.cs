/*
 * Animates eight spotlights with coroutines, each of which switches one light after a delay. A
 * clockwise spiral lights light0 through light7 for one second each and runs again ten seconds
 * later while its flag is set; the counter-clockwise spiral mirrors it, and flashes pulse all
 * eight lights together. Sequences started together overlap rather than cancel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpotlightControl : MonoBehaviour
{
    public Light light0; 
    public Light light1;
    public Light light2;
    public Light light3;
    public Light light4;
    public Light light5;
    public Light light6;
    public Light light7;

    public float defaultLightIntensity;
    private Color defaultLightColor;

    /// <summary>
    /// The loop coroutines read these direction flags. Setting one clears the other, so starting a
    /// spiral in one direction stops the other from repeating after its current pass.
    /// </summary>
    bool spirallingClockwise;
    bool spirallingCounterClockwise;


    // Start is called before the first frame update
    void Start()
    {   
        defaultLightColor = light0.color;
        // The spiral's coroutines act only after waiting, so zeroing the intensities here still
        // leaves every light dark until light0 turns on at 1 s.
        SpiralClockwise();
        light0.intensity = 0;
        light1.intensity = 0;
        light2.intensity = 0;
        light3.intensity = 0;
        light4.intensity = 0;
        light5.intensity = 0;
        light6.intensity = 0;
        light7.intensity = 0;
    }

    public void IdleLightSequence()
    {   
        SpiralClockwise();
    }

    public void SpiralClockwise(){
        spirallingClockwise = true;
        spirallingCounterClockwise = false;

        // Example: light2 turns on at 3 s and off at 4 s, and the next spiral starts at 10 s, one
        // second after light7 goes dark.
        StartCoroutine(TurnOnLightAfterSeconds(light0, 1, defaultLightIntensity));
        StartCoroutine(TurnOnLightAfterSeconds(light1, 2, defaultLightIntensity));
        StartCoroutine(TurnOnLightAfterSeconds(light2, 3, defaultLightIntensity));
        StartCoroutine(TurnOnLightAfterSeconds(light3, 4, defaultLightIntensity));
        StartCoroutine(TurnOnLightAfterSeconds(light4, 5, defaultLightIntensity));
        StartCoroutine(TurnOnLightAfterSeconds(light5, 6, defaultLightIntensity));
        StartCoroutine(TurnOnLightAfterSeconds(light6, 7, defaultLightIntensity));
        StartCoroutine(TurnOnLightAfterSeconds(light7, 8, defaultLightIntensity));

        StartCoroutine(TurnOffLightAfterSeconds(light0, 2));
        StartCoroutine(TurnOffLightAfterSeconds(light1, 3));
        StartCoroutine(TurnOffLightAfterSeconds(light2, 4));
        StartCoroutine(TurnOffLightAfterSeconds(light3, 5));
        StartCoroutine(TurnOffLightAfterSeconds(light4, 6));
        StartCoroutine(TurnOffLightAfterSeconds(light5, 7));
        StartCoroutine(TurnOffLightAfterSeconds(light6, 8));
        StartCoroutine(TurnOffLightAfterSeconds(light7, 9));

        StartCoroutine(SpiralClockwiseLoop(10));
    }

    public void SpiralCounterClockwise(){
        spirallingCounterClockwise = true;
        spirallingClockwise = false;

        // The mirror of SpiralClockwise: light7 is lit from 1 s to 2 s and light0 last.
        Light[] lights = {light7, light6, light5, light4, light3, light2, light1, light0};
        for(int i = 0; i < lights.Length; i++){
            StartCoroutine(TurnOnLightAfterSeconds(lights[i], i + 1, defaultLightIntensity));
            StartCoroutine(TurnOffLightAfterSeconds(lights[i], i + 2));
        }

        StartCoroutine(SpiralCounterClockwiseLoop(10));
    }

    public void FlashSequence(int timesToFlash){
        // All eight lights are on together for a second, then off for a second, once per flash.
        Light[] lights = {light0, light1, light2, light3, light4, light5, light6, light7};
        // Example: 3 flashes turn the lights on at 0, 2 and 4 s and off at 1, 3 and 5 s.
        for(int i = 0; i < timesToFlash; i++){
            foreach(Light light in lights){
                StartCoroutine(TurnOnLightAfterSeconds(light, i * 2, defaultLightIntensity));
                StartCoroutine(TurnOffLightAfterSeconds(light, i * 2 + 1));
            }
        }
    }

    public void JackpotLightSequence(){
        // Five flashes end with every light off at 9 s; any spiral coroutines already queued keep
        // changing lights in the meantime.
        FlashSequence(5);
    }

    /// <summary>
    /// Waits the given number of seconds, then starts the next clockwise spiral unless the direction
    /// has changed meanwhile.
    /// </summary>
    IEnumerator SpiralClockwiseLoop(float seconds){
        yield return new WaitForSeconds(seconds);
        if(spirallingClockwise){
            SpiralClockwise();
        }
    }

    IEnumerator SpiralCounterClockwiseLoop(float seconds){
        // Works like SpiralClockwiseLoop but checks the counter-clockwise flag, so a call to
        // SpiralClockwise in the meantime ends this direction.
        yield return new WaitForSeconds(seconds);
        if(spirallingCounterClockwise){
            SpiralCounterClockwise();
        }
    }

    IEnumerator TurnOnLightAfterSeconds(Light light, float seconds, float lightIntensity){
        yield return new WaitForSeconds(seconds);
        // Each light coroutine sets an absolute intensity, so when on and off times from different
        // sequences overlap, the later one wins.
        light.intensity = lightIntensity;
    }

    IEnumerator TurnOffLightAfterSeconds(Light light, float seconds){
        yield return new WaitForSeconds(seconds);
        light.intensity = 0;
    }
}
