/*
 * Lets the player drag an object with the mouse and then snaps it back to where the press began
 * when the button is released. The press saves the start position in
 * GameManager.Instance.is_old_position and the release reads it back, so the two must run in that
 * order. For objects named skirt or coat, the press also shakes the machine, enables the collide
 * collider, plays the stitching sound and runs the thread animator. The release stops everything
 * except the collider. Subscribers to the three events are told of each phase.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;  //shift

	//mouse down
	void OnMouseDown()
	{
		// Stores the gap between the object and the cursor's world point, so the object keeps its
		// grip point and does not jump under the cursor when dragging starts.
		offset = gameObject.transform.position - 
					Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
		Cursor.visible =false;
		if (ActionDownEvent != null)
		{
			ActionDownEvent ();
		}
		GameManager.Instance.is_old_position = gameObject.transform.position;

		if (this.gameObject.transform.name  == "skirt")
		{
			// The shake runs for 50 seconds unless OnMouseUp stops it earlier with iTween.Stop on
			// the same machine object.
			iTween.ShakeRotation(GameObject.Find("machine"), iTween.Hash("amount", new Vector3(1f, 1f, 1f), "time", 50f ,"islocal" ,true, "easetype", iTween.EaseType.spring));
			GameObject.Find("collide").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("stitching").GetComponent<AudioSource>().Play();
			GameObject.Find("threadonrod").GetComponent<Animator>().enabled=true;

		}

		if (this.gameObject.transform.name  == "coat")
		{
			iTween.ShakeRotation(GameObject.Find("machine"), iTween.Hash("amount", new Vector3(1f, 1f, 1f), "time", 50f ,"islocal" ,true, "easetype", iTween.EaseType.spring));
			GameObject.Find("collide").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("stitching").GetComponent<AudioSource>().Play();
			GameObject.Find("threadonrod").GetComponent<Animator>().enabled=true;
		}
	}
	//mouse drag
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		transform.position = curPosition;
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent ();
		}

	}
	//mouse up
	void OnMouseUp()
	{
		Cursor.visible =true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}

		// Undoes the drag, so the object always ends up where it was when the press began,
		// wherever it was dropped.
		gameObject.transform.position = GameManager.Instance.is_old_position;

		if (this.gameObject.transform.name  == "skirt")
		{
			iTween.Stop(GameObject.Find("machine"));
			GameObject.Find("threadonrod").GetComponent<Animator>().enabled=false;
			GameObject.Find("stitching").GetComponent<AudioSource>().Stop();

		}

		if (this.gameObject.transform.name  == "coat")
		{
			iTween.Stop(GameObject.Find("machine"));
			GameObject.Find("threadonrod").GetComponent<Animator>().enabled=false;
			GameObject.Find("stitching").GetComponent<AudioSource>().Stop();
		}
	}
}
