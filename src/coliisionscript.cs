using UnityEngine;

public class coliisionscript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnCollisionEnter(Collision col)
	{
		// Detaches a "moss" object from its parent so it no longer moves with it.
		if(col.gameObject.tag=="moss")
		{
			Debug.Log("Fall");
			col.transform.parent = null;
		}
	}
}
