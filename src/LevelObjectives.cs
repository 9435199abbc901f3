/*
 * Runs one checkpoint in a chain of objectives. When a collider tagged CARCollision enters its
 * trigger, the checkpoint hides itself. If NextTarget is set, it then activates NextTarget and
 * asks GameController to show the next-objective message; if not, it freezes the car's Rigidbody.
 * With isLatTraget set, it also reports LevelCompleted and loads the LevelEnd scene three seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class LevelObjectives : MonoBehaviour {

public GameObject NextTarget;
    public bool isLatTraget;

    public enum SelectAnimations
    {
        pickup, Drop
    }
    public SelectAnimations Enum_Vlaue;

    public GameObject pickup_animation;
    public GameObject Drop_animation;
    
	// Use this for initialization
	void Start () 
    {

        if (Enum_Vlaue == SelectAnimations.pickup)
        {
            Debug.Log("Pick--Up" + gameObject.name); 
        }
        else if (Enum_Vlaue == SelectAnimations.Drop)
        {
            Debug.Log("Drop--Up" + gameObject.name);
        }
	}
	
	// Update is called once per frame
	void Update () {

        
	}
	void OnTriggerEnter(Collider col)
	{
        if (col.gameObject.tag == "CARCollision")
        {
            if (NextTarget != null)
            {
                NextTarget.SetActive(true);
                gameObject.GetComponent<Renderer>().enabled = false;
                GameObject.Find("GameController").GetComponent<GameController>().SendMessage("NextObjective_Message_Display");
                Debug.Log("showmessage");
                
                foreach (Transform childTransform in transform)
                {
                    childTransform.gameObject.SetActive(false);
                }
                // The string lookup checks that a SphereCollider exists before it is disabled, so
                // markers without one skip this step.
                if (gameObject.GetComponent("SphereCollider"))
                {
                    gameObject.GetComponent<SphereCollider>().enabled = false;
                }
            }
            else
            {
                if (gameObject.GetComponent("SphereCollider"))
                {
                    gameObject.GetComponent<SphereCollider>().enabled = false;
                }
                gameObject.GetComponent<Renderer>().enabled = false;
                // The marker must have at least one child, because GetChild(0) throws when there
                // is none.
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
                

                // GetComponentInParent searches upward from the entering collider, so the
                // Rigidbody may sit on the car's root object.
                col.GetComponentInParent<Rigidbody>().isKinematic = true;
            }
            if (isLatTraget)
            {
                col.GetComponentInParent<Rigidbody>().isKinematic = true;
                Debug.Log("levelcompletd");
                GameObject.Find("GameController").GetComponent<GameController>().SendMessage("LevelCompleted");
                // Hiding the renderer does not stop this component's coroutine, so the
                // three-second wait still finishes.
                StartCoroutine(Delay());
                
            }
        }
	

	}
	void OnTriggerExit(Collider col)
	{
	
	}
    IEnumerator Delay()
    {
        yield return new WaitForSeconds(3);
        Application.LoadLevel("LevelEnd");
        Debug.Log("Completed");
    }
}
