using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        StartApp.StartAppWrapper.loadAd();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // The plugin returns false when it shows nothing for the back press, in which case the
            // app quits.
            if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name)) {
                exit();
            }
        }
    }
    
    void exit () {
        Application.Quit();
    }
}
