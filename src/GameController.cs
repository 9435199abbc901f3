/*
 * Switches on one of two inspector-set objects when another component sends it the matching
 * message name.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
	public GameObject NextObjective_Message;
	public GameObject LevelCompleted_Panel;

	void NextObjective_Message_Display ()
	{
		NextObjective_Message.SetActive(true);
	}

	void LevelCompleted ()
	{
		LevelCompleted_Panel.SetActive(true);
	}
}
