/*
 * Runs the title screen: on start it shows a banner through DorbeVan, loops three eye blinks and
 * sets up iTween rotations, a shake and pulsing scales. After three seconds it stops the
 * "air-plan" Animator, and play handles the menu buttons.
 */
using UnityEngine;
using System.Collections;

public class Main : MonoBehaviour {
	public GameObject eye1;
	public GameObject eye2;
	public GameObject eye3;
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Top);

		// Each blink coroutine restarts itself at its end, so the eyes keep blinking for as long
		// as this object lives. Because all three start in the same frame, they stay in step.
		StartCoroutine ("eyefunc1");
		StartCoroutine ("eyefunc2");
		StartCoroutine ("eyefunc3");
		iTween.RotateBy (GameObject.Find ("outer-circle"), iTween.Hash ("z", -45f, "speed", 100f,
		                                                                "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("rate-us"), iTween.Hash ("z", 20f, "time", 1f,
		                                                                "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("more-games"), iTween.Hash ("z", 20f, "time", 1f,
		                                                           "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));	                                                
		// This 20-second shake keeps running after func disables this object's Animator at the
		// 3-second mark.
		iTween.ShakeRotation (GameObject.Find ("air-plan"), iTween.Hash ("amount", new Vector3 (1f, 1f, 1f), "time", 20f,
		                                                                 "islocal", true, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo (GameObject.Find ("ply-btn"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("btn1"), iTween.Hash ("x", 1.1, "y",1.1, "time", 1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("btn2"), iTween.Hash ("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		// btn1 and btn2 get a looping rotation on top of their pulsing scale, so they spin and
		// pulse at the same time.
		iTween.RotateBy (GameObject.Find ("btn1"), iTween.Hash ("z", -45f, "speed", 100f,
		                                                                "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find ("btn2"), iTween.Hash ("z", -45f, "speed", 100f,
		                                                        "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		StartCoroutine ("func");

	}
	/// <summary>
	/// Waits 3 seconds, then turns off the plane's Animator, leaving the iTween shake as its
	/// remaining motion.
	/// </summary>
	IEnumerator func(){
		yield return new WaitForSeconds (3);
		GameObject.Find ("air-plan").GetComponent<Animator>().enabled=false;

	}
	/// <summary>
	/// One cycle takes a second: half a second waiting, then half a second shown, then hidden again
	/// before the restart.
	/// </summary>
	IEnumerator eyefunc1(){
		yield return new WaitForSeconds (0.5f);
		eye1.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		eye1.SetActive (false);
		StartCoroutine ("eyefunc1");
	}
	IEnumerator eyefunc2(){
		yield return new WaitForSeconds (0.5f);
		eye2.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		eye2.SetActive (false);
		StartCoroutine ("eyefunc2");
	}
	IEnumerator eyefunc3(){
		yield return new WaitForSeconds (0.5f);
		eye3.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		eye3.SetActive (false);
		StartCoroutine ("eyefunc3");
	}
	/// <summary>
	/// btn is the value passed in by the button: 1 loads build index 12, 2 and 3 open store pages
	/// in the browser, and any other value only plays the click sound.
	/// </summary>
	public void play(int btn){
	
		GameObject.Find ("clicksound").GetComponent<AudioSource> ().Play ();
		switch (btn) {
		case 1:
			Application.LoadLevel (12);
			break;
		case 2:
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.torvevel.sky.girls.little.tailor");
			break;
		case 3:
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=torvevel");
			break;
		
		}
	}//click closed

	// Update is called once per frame
	void Update () {
	
	}
}
