/*
 * Places "body", hides the closed-eyes sprite, and moves and shrinks "back-body" over five
 * seconds. It blinks the eyes in a one-second loop, and play returns to build index 0.
 */
using UnityEngine;
using System.Collections;

public class Scene10 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GameObject.Find ("body").transform.localPosition = new Vector2 (2.58f, -1.33f);


		GameObject.Find ("close-eyes").GetComponent<SpriteRenderer> ().enabled = false;
		// The move and the scale both take 5 seconds, so "back-body" rises and shrinks to 0.2
		// scale together.
		iTween.MoveTo (GameObject.Find ("back-body"), iTween.Hash ("y", 1.52f, "time", 5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("back-body"), iTween.Hash ("x", 0.2, "y", 0.2, "time", 5f, "easetype", iTween.EaseType.linear));

		StartCoroutine ("eyefunc1");
	}
	IEnumerator eyefunc1(){
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("close-eyes").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("close-eyes").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine ("eyefunc1");
		
		
	}
	public void play(){
		
		Application.LoadLevel (0);
		// Destroying these by name also removes them if they were kept across scene loads, which
		// loading a level alone would not do.
		Destroy(GameObject.Find ("bgsound"));
		Destroy (GameObject.Find ("body"));
	}//click closed
	
	// Update is called once per frame
	void Update () {
		
	}
}
