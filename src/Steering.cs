/*
 * Holds no fields or behaviour beyond an empty public constructor.
 */
using UnityEngine;

public class Steering : MonoBehaviour {
	public Steering()
	{}
}
