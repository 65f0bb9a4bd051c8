using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneAwakeScript : MonoBehaviour
{   
    public ContinueChecker cc;
    void Start()
    {

        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
