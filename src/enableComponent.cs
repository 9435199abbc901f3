/*
 * On start, it turns on the second child of the first child only when the saved Level is 3, 5, 8
 * or 10, and turns it off otherwise.
 */
using UnityEngine;

public class enableComponent : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 8 || PlayerPrefs.GetInt("Level") == 10 )
        {
            transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        }
	}
}
