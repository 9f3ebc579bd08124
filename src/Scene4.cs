/*
 * Runs a tailoring sequence of five tools (shower, iron, measuring tape, chowk, scissor), one
 * coroutine per step. Each step plays the shared click and magic effects, disables its own tool's
 * button, runs the tool's animation and sound for a fixed time, then slides the tool away. At the
 * end of the step it moves the next tool in, enables that tool's tk2dButton and makes it pulse, so
 * only one step can be started at a time, in a fixed order. Every object is looked up by name on
 * each call, so the scene must hold active objects with exactly those names. play then leaves
 * through the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class Scene4 : MonoBehaviour
{
	/// <summary>
	/// Blinked by scissorfun and turned off when the cut ends; it must be assigned, because the
	/// blink loops dereference it.
	/// </summary>
	public GameObject scissor;

	/// <summary>
	/// Blinked by scissorfun1 in the opposite phase to scissor, so the two objects alternate.
	/// </summary>
	public GameObject scissor1;

	private void Start()
	{
		// Pulses the shower between its current scale and 1.1 in a one-second ping-pong to mark it
		// as the first step; onshower scales it back to 1.
		iTween.ScaleTo(GameObject.Find("shower"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	private IEnumerator onshower()
	{
		GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("shower"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		// Turning the button off keeps further taps from starting the step again while it runs.
		GameObject.Find("shower").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("shower").GetComponent<Animator>().enabled = true;
		GameObject.Find("spray").GetComponent<AudioSource>().Play();
		// Turns on the colliders of drop1 to drop25 while the spray runs; a missing or inactive
		// dropN makes Find return null and the step fails at that index.
		for (int i = 1; i <= 25; i++)
		{
			GameObject.Find("drop" + i).GetComponent<BoxCollider>().enabled = true;
		}
		// The shower animates for 7 s, and the iron appears after a further 0.5 + 0.5 s, so 8 s
		// after the step starts.
		yield return new WaitForSeconds(7f);
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("shower").GetComponent<Animator>().enabled = false;
		GameObject.Find("spray").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		// Only local x is tweened, to 6.24 over 1 s; y and z stay where they are.
		iTween.MoveTo(GameObject.Find("shower"), iTween.Hash("x", 6.24f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		for (int j = 1; j <= 25; j++)
		{
			GameObject.Find("drop" + j).GetComponent<BoxCollider>().enabled = false;
		}
		yield return new WaitForSeconds(0.5f);
		// spi plays whenever a new tool is offered, and the next step stops it.
		GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 7.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Enabling the iron's button is what allows oniron to be started next.
		GameObject.Find("iron").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("iron"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	private IEnumerator oniron()
	{
		GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
		GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
		for (int i = 1; i <= 25; i++)
		{
			GameObject.Find("drop" + i).GetComponent<BoxCollider>().enabled = true;
		}
		iTween.ScaleTo(GameObject.Find("iron"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("iron").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
		GameObject.Find("iron").GetComponent<Animator>().enabled = true;
		GameObject.Find("ironsound").GetComponent<AudioSource>().Play();
		// After 4 s of ironing the wrinkles sprite is hidden, so the cloth shows as smooth once
		// the animation stops.
		yield return new WaitForSeconds(4f);
		GameObject.Find("wrinkles").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("iron").GetComponent<Animator>().enabled = false;
		GameObject.Find("ironsound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
		iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 9.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("measuring"), iTween.Hash("x", 4.28f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("measuring").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("measuring"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	private IEnumerator onmeasure()
	{
		iTween.ScaleTo(GameObject.Find("measuring"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
		GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("measuring").GetComponent<tk2dButton>().enabled = false;
		// The tape stretches to x scale 1.49 over 1 s, and the 1.5 s wait covers that tween plus a
		// 0.5 s hold before it retracts to 0.
		iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 1.49, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("inchitape").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 0, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		// Turns the tape -90° about z over 0.5 s, and the wait matches that time. The position is
		// then set directly; assigning a Vector2 to localPosition sets z to 0.
		iTween.RotateTo(GameObject.Find("measuring"), iTween.Hash("z", -90f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("measuring").transform.localPosition = new Vector2(3.55f, -2.57f);
		// The second measurement stretches to only 0.9, against 1.49 for the first.
		iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 0.9, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("inchitape").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 0, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("measuring"), iTween.Hash("x", 9.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("chowk"), iTween.Hash("x", 3.85, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("chowk").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("chowk"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	private IEnumerator onchowk()
	{
		// The chowk sprite is hidden at once, but its object stays active, so its button and scale
		// tween are still reached through Find.
		GameObject.Find("chowk").GetComponent<SpriteRenderer>().enabled = false;
		iTween.ScaleTo(GameObject.Find("chowk"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
		GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("chowk").GetComponent<tk2dButton>().enabled = false;
		// Turns on the colliders of the 55 objects named "dot (1)" to "dot (55)", the names Unity
		// gives to duplicated objects.
		for (int i = 1; i <= 55; i++)
		{
			GameObject.Find("dot (" + i + ")").GetComponent<BoxCollider>().enabled = true;
		}
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("chowkanim").GetComponent<Animator>().enabled = true;
		GameObject.Find("markersound").GetComponent<AudioSource>().Play();
		// The marker animation runs for 13 s before it is stopped and slid off to local x 9.78.
		yield return new WaitForSeconds(13f);
		GameObject.Find("chowkanim").GetComponent<Animator>().enabled = false;
		GameObject.Find("markersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Stop();
		iTween.MoveTo(GameObject.Find("chowkanim"), iTween.Hash("x", 9.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Swaps the whole cloth sprite for the four pieces named 1 to 4, which the scissor step
		// then moves apart.
		GameObject.Find("cloth").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("scissor"), iTween.Hash("x", -3.71f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("scissor").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("scissor"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	private IEnumerator onscissor()
	{
		// Both blink loops start before the button is disabled and are stopped by name when the
		// cut ends.
		StartCoroutine("scissorfun");
		StartCoroutine("scissorfun1");
		GameObject.Find("scissor").GetComponent<SpriteRenderer>().enabled = false;
		iTween.ScaleTo(GameObject.Find("scissor"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("scissor").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
		GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("scissoranim").GetComponent<Animator>().enabled = true;
		GameObject.Find("scissors").GetComponent<AudioSource>().Play();
		GameObject.Find("scissorpart").GetComponent<ParticleSystem>().Play();
		// Pieces fall at 2, 5, 7 and 8 s after the cut starts, in the order 4, 3, 2, 1. Their
		// target heights alternate between -4.52 and -6.12.
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("4"), iTween.Hash("y", -4.52f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("3"), iTween.Hash("y", -6.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("2"), iTween.Hash("y", -4.52f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y", -6.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		// The scissor animation, sound and particles stop at 8 s, the moment piece 1 starts its
		// move.
		GameObject.Find("scissoranim").GetComponent<Animator>().enabled = false;
		GameObject.Find("scissors").GetComponent<AudioSource>().Stop();
		GameObject.Find("scissorpart").GetComponent<ParticleSystem>().Stop();
		// Ends both blink loops and turns both scissor objects off once the cut is done.
		StopCoroutine("scissorfun");
		StopCoroutine("scissorfun1");
		// Both objects are deactivated after the loops stop, whichever blink phase they were in.
		scissor.SetActive(false);
		scissor1.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("scissoranim"), iTween.Hash("x", -5.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Brings the next object in to local y 2.26 once the cut has finished.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 2.26f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Shows scissor for 0.2 seconds and hides it for 0.2 in a loop that restarts itself until
	/// onscissor stops it.
	/// </summary>
	private IEnumerator scissorfun()
	{
		// Each cycle lasts 0.4 s. The next cycle is a new coroutine started at the end, and the
		// current one then finishes, so only one instance of this name runs at a time and
		// StopCoroutine by name can end the chain.
		yield return new WaitForSeconds(0.2f);
		scissor.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		scissor.SetActive(false);
		StartCoroutine("scissorfun");
	}

	/// <summary>
	/// Mirrors scissorfun with the states swapped. When both start together, scissor shows and
	/// scissor1 hides at 0.2 s, and they swap again at 0.4 s.
	/// </summary>
	private IEnumerator scissorfun1()
	{
		yield return new WaitForSeconds(0.2f);
		scissor1.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		scissor1.SetActive(true);
		StartCoroutine("scissorfun1");
	}

	/// <summary>
	/// The static SceneNumber is set before LoadScene so the value is in place when the loading
	/// scene starts.
	/// </summary>
	public void play()
	{
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 5;
		SceneManager.LoadScene("LoadingScene");
	}

	private void Update()
	{
	}
}
