using UnityEngine;

/// <summary>
/// Enables only the objective set for the saved "Level", which is 1-based.
/// </summary>
public class Level_Cargo : MonoBehaviour {
	public GameObject[] Level_Objectives;
	// Use this for initialization
	void Start () 
	{
		for(int i = 0; i < Level_Objectives.Length; i++)
		{
			Level_Objectives[i].gameObject.SetActive(false);

			// Level 0 or beyond the array length throws here.
			Level_Objectives[PlayerPrefs.GetInt("Level") - 1].SetActive(true);
			Debug.Log(Level_Objectives[PlayerPrefs.GetInt("Level")-1]+"+++");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
