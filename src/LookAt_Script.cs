using UnityEngine;

/// <summary>
/// If several destinations are active, the last active one in the array wins.
/// </summary>
public class LookAt_Script : MonoBehaviour 
{
	public GameObject[] lookAtDestination;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		for(int i = 0; i < lookAtDestination.Length; i++)
		{
			if(lookAtDestination[i].activeInHierarchy)
				gameObject.transform.LookAt(lookAtDestination[i].transform);
		}
		
	}
}
