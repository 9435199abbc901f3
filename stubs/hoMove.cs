// Stand-in of hoMove, the waypoint path mover of a Unity asset that no registry serves.
using UnityEngine;

public class hoMove : MonoBehaviour {
	public Transform[] waypoints;
	public float speed;
	int next;
	bool paused;

	void Update () {
		if (paused || next == waypoints.Length) return;
		transform.LookAt(waypoints[next]);
		if ((waypoints[next].position - transform.position).magnitude > speed * Time.deltaTime)
			transform.position += transform.TransformDirection(Vector3.forward) * (speed * Time.deltaTime);
		else
			transform.position = waypoints[next++].position;
	}

	void Pause () { paused = true; }
	void Resume () { paused = false; }
}
