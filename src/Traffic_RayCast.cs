/*
 * Each frame, it casts a ray 10 units forward and sends Pause or Resume to the hoMove component on
 * the same object.
 */
using UnityEngine;

public class Traffic_RayCast : MonoBehaviour {

    public string tag;

	// Update is called once per frame
	void Update () 
    {
        if (CheckForHit() == true)
        {
            gameObject.GetComponent<hoMove>().SendMessage("Pause");
        }
        else
            gameObject.GetComponent<hoMove>().SendMessage("Resume");
	}

    public bool CheckForHit ()
    {
        RaycastHit hit;
        Vector3 fwd = gameObject.transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(gameObject.transform.position, fwd * 10, Color.red);
        // Only the first hit counts, so an object with another tag in front hides a matching one
        // behind it.
        if (Physics.Raycast(gameObject.transform.position, fwd, out hit, 10))
        {
            if (hit.transform.tag == tag)
            {
                Debug.Log("Close to enemy");
                return true;
            }
        }
        return false;
    }
}
