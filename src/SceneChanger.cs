/*
 * ChangeToScene loads sceneIndexToBeChangedTo from the build list; any other index, 0 included,
 * loads by index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChanger : MonoBehaviour
{
    //-1 is to search for scene by name
    public int sceneIndexToBeChangedTo = -1;
    public string sceneNameToBeChangedTo = "";

    public void ChangeToScene(){

        if(sceneIndexToBeChangedTo == -1){
            SceneManager.LoadScene(sceneNameToBeChangedTo);
            return;
        }

        else{
            SceneManager.LoadScene(sceneIndexToBeChangedTo);
        }
    }
}
