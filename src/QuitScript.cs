/*
 * Ends the application through Application.Quit when QuitGame is invoked.
 */
using UnityEngine;

public class QuitScript : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
    }
}
