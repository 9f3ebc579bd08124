/*
 * Runs a fixed sequence of tool steps in the scene: shower, iron, measuring, chowk, then scissor.
 * Each step's coroutine plays shared click and sparkle effects and disables its own tk2dButton. It
 * runs its animation for a set time, then slides the next tool in, enables that tool's button and
 * starts it pulsing, which keeps the steps in that order. Every object is looked up by name with
 * GameObject.Find on each use, so a renamed or inactive object makes that call return null and
 * throws. play picks the next scene from GameManager.Instance.dress_count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Scene2 : MonoBehaviour {
	/// <summary>
	/// Set in the Inspector. The two blink loops toggle these in opposite phase during the cut, and
	/// onscissor deactivates both when it ends.
	/// </summary>
	public GameObject scissor,scissor1;

	// Use this for initialization
	void Start () {
		// The pulse goes from the current scale to 1.1 over one second and back, looping. Each
		// step cancels its pulse by tweening back to scale 1 with no loop type.
		iTween.ScaleTo(GameObject.Find("shower"),iTween.Hash("x",1.1,"y",1.1,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Timeline from the tap: the spray runs 0 to 7 s, the shower slides out at 7.5 s, and the iron
	/// arrives and starts pulsing at 8 s.
	/// </summary>
	IEnumerator onshower()
	{
		GameObject.Find ("magic1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("magic2").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("clicksound").GetComponent<AudioSource> ().Play();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play();
		iTween.ScaleTo(GameObject.Find("shower"),iTween.Hash("x",1,"y",1,"time",1f,"easetype",iTween.EaseType.linear));
		// Turning off the tapped tool's button and turning on the next tool's button at the end of
		// each coroutine is what keeps the steps in this order.
		GameObject.Find ("shower").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("Gud1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("shower").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("spray").GetComponent<AudioSource> ().Play ();
		// Enables colliders on drop1 through drop25 inclusive, 25 objects, for the length of the
		// spray. Each name must exist and be active or the call throws.
		for (int j = 1; j <= 25; j++) {
			GameObject.Find ("drop"+j).GetComponent<BoxCollider> ().enabled = true;
		}
		yield return new WaitForSeconds(7f);
		GameObject.Find ("Gud1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("shower").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("spray").GetComponent<AudioSource> ().Stop();
		yield return new WaitForSeconds(0.5f);
		// With islocal true and only x given, the shower slides sideways and its y stays where it
		// was.
		iTween.MoveTo(GameObject.Find("shower"),iTween.Hash("x",6.24f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		for (int j = 1; j <= 25; j++) {
			GameObject.Find ("drop"+j).GetComponent<BoxCollider> ().enabled = false;
		}
		yield return new WaitForSeconds(0.5f);
		// spi plays while a tool waits to be tapped, and each tool's coroutine stops it first
		// thing.
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("iron"),iTween.Hash("x",7.27f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("iron").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("iron"),iTween.Hash("x",1.1,"y",1.1,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Timeline from the tap: the iron runs 0 to 4 s, then the wrinkles sprite is hidden. At 4 s
	/// the iron leaves and at 4.5 s the measuring tool arrives.
	/// </summary>
	IEnumerator oniron()
	{
		GameObject.Find ("magic1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("magic2").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("clicksound").GetComponent<AudioSource> ().Play();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play();
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop();
		// The same 25 drop colliders as the shower step, turned back on for ironing.
		for (int j = 1; j <= 25; j++) {
			GameObject.Find ("drop"+j).GetComponent<BoxCollider> ().enabled = true;
		}
		iTween.ScaleTo(GameObject.Find("iron"),iTween.Hash("x",1,"y",1,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("iron").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("Smoke").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("iron").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("ironsound").GetComponent<AudioSource> ().Play();
		yield return new WaitForSeconds(4f);
		GameObject.Find ("wrinkles").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("iron").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("ironsound").GetComponent<AudioSource> ().Stop();
		GameObject.Find ("Smoke").GetComponent<ParticleSystem> ().Stop();
		iTween.MoveTo(GameObject.Find("iron"),iTween.Hash("x",9.78f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("measuring"),iTween.Hash("x",4.28f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("measuring").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("measuring"),iTween.Hash("x",1.1,"y",1.1,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Two tape passes. The tape extends to x scale 1.49 over 1 s, holds 0.5 s and retracts by 3 s.
	/// The tool then rotates to z -90 in 0.5 s and is placed, and a shorter pass to 0.9 follows.
	/// </summary>
	IEnumerator onmeasure()
	{
		GameObject.Find ("magic1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("magic2").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play();
		iTween.ScaleTo(GameObject.Find("measuring"),iTween.Hash("x",1,"y",1,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("clicksound").GetComponent<AudioSource> ().Play();
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("measuring").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("inchitape").GetComponent<AudioSource> ().Play ();
		// Only the x scale is tweened, so the tape stretches along one axis and y is untouched.
		iTween.ScaleTo(GameObject.Find("tape"),iTween.Hash("x",1.49,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);

		iTween.ScaleTo(GameObject.Find("tape"),iTween.Hash("x",0,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);

		iTween.RotateTo (GameObject.Find ("measuring"), iTween.Hash ("z", -90f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		// Assigning a Vector2 to localPosition sets z to 0. It runs after the 0.5 s rotation has
		// had time to finish, so the jump happens once the tool has turned.
		GameObject.Find ("measuring").transform.localPosition = new Vector2 (3.55f, -2.57f);

		iTween.ScaleTo(GameObject.Find("tape"),iTween.Hash("x",0.9,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("inchitape").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(1.5f);
		iTween.ScaleTo(GameObject.Find("tape"),iTween.Hash("x",0,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Measuring leaves and chowk arrives in the same frame, both over one second.
		iTween.MoveTo(GameObject.Find("measuring"),iTween.Hash("x",9.78f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("chowk"),iTween.Hash("x",3.85,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("chowk").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("chowk"),iTween.Hash("x",1.1,"y",1.1,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Timeline from the tap: the chowkanim animation starts at 0.5 s and runs 12.2 s. It leaves at
	/// 12.7 s, and at 13.7 s the cloth is swapped for the four pieces and the scissor arrives.
	/// </summary>
	IEnumerator onchowk()
	{
		GameObject.Find ("magic1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("magic2").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play();
		GameObject.Find ("chowk").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("chowk"),iTween.Hash("x",1,"y",1,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("clicksound").GetComponent<AudioSource> ().Play();
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("chowk").GetComponent<tk2dButton>().enabled = false;
		// Indices 0 to 53 inclusive, so 54 colliders named "dot (0)" to "dot (53)". The space and
		// parentheses must match the scene names exactly.
		for(int j=0;j <=53;j++)
		{
			GameObject.Find ("dot ("+j+")").GetComponent<BoxCollider> ().enabled = true;
		}
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("chowkanim").GetComponent<Animator>().enabled = true;
		GameObject.Find ("markersound").GetComponent<AudioSource> ().Play();
		yield return new WaitForSeconds(12.2f);
		GameObject.Find ("chowkanim").GetComponent<Animator>().enabled = false;
		GameObject.Find ("markersound").GetComponent<AudioSource> ().Stop();
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Stop();
		iTween.MoveTo(GameObject.Find("chowkanim"),iTween.Hash("x",9.78f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("cloth").GetComponent<SpriteRenderer> ().enabled = false;

		// The pieces 1 to 4 replace the single cloth sprite hidden just above, so the scissor step
		// can move each one separately.
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("4").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo(GameObject.Find("scissor"),iTween.Hash("x",-3.71f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("scissor").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("scissor"),iTween.Hash("x",1.1,"y",1.1,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	
	}
	/// <summary>
	/// Timeline from the tap: pieces move away at 2.5 s (4), 4.5 s (3), 7 s (2) and 8 s (1). At 8 s
	/// the cutting stops, and at 8.5 s the scissor leaves and next slides in.
	/// </summary>
	IEnumerator onscissor()
	{
		GameObject.Find ("magic1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("magic2").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play();
		// Both blink loops restart themselves and toggle scissor and scissor1 every 0.2 s until
		// they are stopped by name at the end of the cut.
		StartCoroutine ("scissorfun");
		StartCoroutine ("scissorfun1");
		GameObject.Find ("scissor").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("scissor"),iTween.Hash("x",1,"y",1,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("scissor").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("clicksound").GetComponent<AudioSource> ().Play();
		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("scissoranim").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("scissors").GetComponent<AudioSource> ().Play();
		GameObject.Find ("scissorpart").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds(2.5f);
		// The pieces alternate target heights, -4.52 for 4 and 2 and -6.12 for 3 and 1.
		iTween.MoveTo(GameObject.Find("4"),iTween.Hash("y",-4.52f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("3"),iTween.Hash("y",-6.12f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.5f);
		iTween.MoveTo(GameObject.Find("2"),iTween.Hash("y",-4.52f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("1"),iTween.Hash("y",-6.12f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("scissoranim").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("scissors").GetComponent<AudioSource> ().Stop();
		GameObject.Find ("scissorpart").GetComponent<ParticleSystem> ().Stop ();
		// Both blink loops end here, so scissor and scissor1 stay hidden.
		StopCoroutine ("scissorfun");
		StopCoroutine ("scissorfun1");
		// A stopped loop can be halted mid-cycle with its object active; scissor1 is active for
		// most of its cycle. Forcing both off here leaves them hidden whatever phase the loops
		// were in.
		scissor.SetActive (false);
		scissor1.SetActive (false);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("scissoranim"),iTween.Hash("x",-5.6f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",2.26f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
	}

	IEnumerator scissorfun()
	{
		// Each cycle lasts 0.4 s: scissor shows at 0.2 s and hides at 0.4 s. scissorfun1 does the
		// reverse with scissor1, so the two alternate.
		yield return new WaitForSeconds(0.2f);
		scissor.SetActive (true);
		yield return new WaitForSeconds(0.2f);
		scissor.SetActive (false);
		// Restarting by string name starts a fresh instance each cycle, and that is what lets
		// StopCoroutine("scissorfun") in onscissor reach the running one.
		StartCoroutine ("scissorfun");
	}

	IEnumerator scissorfun1()
	{
		yield return new WaitForSeconds(0.2f);
		scissor1.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		scissor1.SetActive (true);
		StartCoroutine ("scissorfun1");
	}

	public void play()
	{
		// dress_count 0 loads with SceneNumber 3 and 1 loads with SceneNumber 4. Any other value
		// does nothing. The static field is set before LoadScene so the value survives the scene
		// change.
		if (GameManager.Instance.dress_count == 0) {
			LoadingScene.SceneNumber = 3;
			SceneManager.LoadScene ("LoadingScene");
		}
		if (GameManager.Instance.dress_count == 1) {
			LoadingScene.SceneNumber = 4;
			SceneManager.LoadScene ("LoadingScene");
		}

	}

	void Update () {
		
	}
}
