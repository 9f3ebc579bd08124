/*
 * Counts tagged dots as something passes over them: each dot entering this trigger is turned red
 * and its collider is turned off, so it counts only once toward the shared
 * GameManager.Instance.ct. At exactly 55, the stitching finishes and dragging the coat stops.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class colliderscript1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		Debug.Log("OnTriggerEnter");
		if(other.gameObject.transform.tag=="dotss")
		{
			other.gameObject.GetComponent<SpriteRenderer>().color=new Color(0.93f,0.109f,0.109f,1);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.ct++;
			// The equality test fires only once, on the step that brings the shared counter to
			// exactly 55.
			if(GameManager.Instance.ct==55)
			{
				iTween.MoveTo (GameObject.Find("next"), iTween.Hash("y", 2.31f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
				GameObject.Find("stitching").GetComponent<AudioSource>().Stop();
				GameObject.Find("threadonrod").GetComponent<Animator>().enabled=false;
				Destroy (GameObject.Find("coat").GetComponent<Drag>());
				iTween.Stop(GameObject.Find("machine"));
				GameObject.Find("stitching").GetComponent<AudioSource>().Stop();
			}
		}

	}

	// Update is called once per frame
	void Update () {
		
	}
}
