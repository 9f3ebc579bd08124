/*
 * Reacts to trigger contacts: objects tagged "drop" have their sprite shown, and objects tagged
 * "dotss" are recolored, disabled and counted in the shared GameManager.Instance.ct. When that
 * count reaches 54, it ends the sequence by stopping sounds, animation, dragging and the machine
 * tween, and slides "next" into place.
 */
using UnityEngine;

public class ColliderScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	    void OnTriggerEnter(Collider other)
	{
				Debug.Log ("OnTriggerEnter");
				if (other.gameObject.transform.tag == "drop") {
						
						{

								other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
						}
				}
				if (other.gameObject.transform.tag == "dotss") {
		
						{
								other.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.93f, 0.109f, 0.109f, 1);
								// Turning off the collider keeps the same dot from triggering and
								// being counted a second time.
								other.gameObject.GetComponent<BoxCollider> ().enabled = false;

								GameManager.Instance.ct++;

				// This is an equality test, so the end steps run only on the hit that brings the
				// count to exactly 54.
				if (GameManager.Instance.ct==54)
				{
					iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 2.31f, "time", 1f,
				                                                      "islocal", true, "easetype", iTween.EaseType.linear));
					GameObject.Find ("particles").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("threadonrod").GetComponent<Animator> ().enabled = false;
					Destroy (GameObject.Find ("skirt").GetComponent<Drag> ());
					iTween.Stop(GameObject.Find ("machine"));
					GameObject.Find ("stitching").GetComponent<AudioSource> ().Stop ();
				}
						}

}
	 }

	// Update is called once per frame
	void Update () {
	
	}
}
