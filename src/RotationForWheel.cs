using UnityEngine;

/// <summary>
/// Copies only the reference wheel's local X rotation onto every wheel, zeroing their Y and Z each
/// frame.
/// </summary>
public class RotationForWheel : MonoBehaviour {
    public GameObject Wheeeel;
    public GameObject[] wheeelarray;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        for (int i = 0; i < wheeelarray.Length; i++) 
        {
            wheeelarray[i].transform.localEulerAngles = new Vector3(Wheeeel.transform.localEulerAngles.x, 0, 0);
        }
        


    }
}
