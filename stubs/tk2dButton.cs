// Small working replacement for the 2D Toolkit button (tk2dButton), not the toolkit itself: a target
// object and a message name. Tapped while enabled, it sends its message to its target; disabled, it
// ignores the tap.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseDown ()
	{
		if (enabled)
			targetObject.SendMessage (messageName);
	}
}
