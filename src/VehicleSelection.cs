using UnityEngine;

public class VehicleSelection : MonoBehaviour 
{
    public GameObject[] Level_Car;
	// Use this for initialization
    void Awake()
    {
        for (int i = 0; i < Level_Car.Length; i++)
        {
            Level_Car[i].gameObject.SetActive(false);

            // Only index Level-1 stays active, so Level 2 with three cars leaves index 1 on. Level
            // must be between 1 and the array length.
            Level_Car[PlayerPrefs.GetInt("Level") - 1].SetActive(true);
            Debug.Log(Level_Car[PlayerPrefs.GetInt("Level") - 1] + "+++");
        }
    }
}
