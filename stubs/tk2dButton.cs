// Small replacement for 2D Toolkit's tk2dButton: set up as a scene sets it, with a target object
// and a message name. A click (the mouse-up message the host sends to the button's object) sends
// that message to the target while the button is enabled.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUp()
	{
		if (enabled && targetObject && messageName.Length > 0) targetObject.SendMessage(messageName);
	}
}
