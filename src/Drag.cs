using UnityEngine;

/// <summary>
/// Lets the player drag this object: while it is dragged it follows the pointer and keeps its z.
/// </summary>
public class Drag : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
