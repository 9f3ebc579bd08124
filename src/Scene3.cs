/*
 * Runs a fixed chain of timed steps in one scene: shower, iron, measuring, chowk and scissor,
 * ending with next moved into view. Start pulses the shower. Each step's coroutine plays the
 * shared click effects and turns off its own tk2dButton. It then runs its animations and sounds on
 * timers, slides the next tool in, enables that tool's tk2dButton and gives it a ping-pong scale
 * pulse. Every object is found by name with GameObject.Find when it is used, so each name must
 * exist and be active at that moment. play leaves through the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Apart from the two scissor references the class keeps no fields, so how far the chain has got
/// shows only in the scene: which tk2dButton is enabled and where each object sits.
/// </summary>
public class Scene3 : MonoBehaviour
{
    /// <summary>
    /// Not assigned in this class, so both must be set on the component before onscissor runs; the
    /// blink loops toggle them directly with SetActive.
    /// </summary>
    public GameObject scissor;
    public GameObject scissor1;
// Use this for initialization
void Start () {
        // Pulses the shower between its scale and 1.1 on x and y, one second each way, marking it
        // as the first object to click.
        iTween.ScaleTo(GameObject.Find("shower"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// First step: runs the shower animation and spray for 7 seconds with the drop colliders on,
	/// then turns them off, moves the shower out and brings in the iron.
	/// </summary>
	IEnumerator onshower ()
    {
        GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        // Scales back to 1 with no loop type, the reverse of the pulse from Start; every later
        // step does the same for its own tool.
        iTween.ScaleTo(GameObject.Find("shower"), iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear));
        GameObject.Find("shower").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("shower").GetComponent<Animator>().enabled = true;
       
        GameObject.Find("spray").GetComponent<AudioSource>().Play();
        // Names run drop1 to drop25 inclusive, 25 objects; if one is missing or inactive, Find
        // returns null and GetComponent throws, ending the coroutine at that point.
        for (int i = 1; i <= 25; i++)
        {
            GameObject.Find("drop" + i).GetComponent<BoxCollider>().enabled = true;
        }
        yield return new WaitForSeconds(7f);
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("shower").GetComponent<Animator>().enabled = false;
        GameObject.Find("spray").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(0.5f);
        // islocal is true, so 6.24 is an x position in the shower's parent space.
        iTween.MoveTo(GameObject.Find("shower"), iTween.Hash("x", 6.24f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        for (int i = 1; i <= 25; i++)
        {
            GameObject.Find("drop" + i).GetComponent<BoxCollider>().enabled = false;
        }
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 7.27f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Enabling the iron's button and pulsing it hands over to the next step; oniron begins by
        // undoing both.
        GameObject.Find("iron").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("iron"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    IEnumerator oniron ()
    {
        GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
        // Turns the same 25 drop colliders back on that onshower turned off; nothing in this class
        // turns them off again.
        for (int i = 1; i <= 25; i++)
        {
            GameObject.Find("drop" + i).GetComponent<BoxCollider>().enabled = true;
        }
        iTween.ScaleTo(GameObject.Find("iron"), iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear));
        GameObject.Find("iron").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
        GameObject.Find("iron").GetComponent<Animator>().enabled = true;
        GameObject.Find("ironsound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(4f);
        // Hiding the wrinkles sprite after the 4 second iron animation is the visible result of
        // this step.
        GameObject.Find("wrinkles").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("iron").GetComponent<Animator>().enabled = false;
        GameObject.Find("ironsound").GetComponent<AudioSource>().Stop();
        GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
        iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 9.78f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("measuring"), iTween.Hash("x", 4.28f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("measuring").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("measuring"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Extends the tape to x scale 1.49 and back, turns the measuring object to -90 on z, puts it
    /// at a fixed local position, then extends the tape to 0.9 and back before bringing in chowk.
    /// </summary>
    IEnumerator onmeasure ()
    {
        iTween.ScaleTo(GameObject.Find("measuring"), iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear));
        GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("measuring").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 1.49, "time", 1.0f, "easetype", iTween.EaseType.linear));
        GameObject.Find("inchitape").GetComponent<AudioSource>().Play();
        // Each one-second tape tween gets a 1.5 second wait, so it has finished before the tape is
        // scaled the other way.
        yield return new WaitForSeconds(1.5f);
        iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 0, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        iTween.RotateTo(GameObject.Find("measuring"), iTween.Hash("z", -90f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        // Set directly rather than tweened, after the 0.5 second rotation has had time to end; the
        // Vector2 converts to a Vector3 with z set to 0.
        GameObject.Find("measuring").transform.localPosition= new Vector2(3.55f, -2.57f);
        iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 0.9, "time", 1.0f, "easetype", iTween.EaseType.linear));
        GameObject.Find("inchitape").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.5f);
        iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 0, "time", 1.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("measuring"), iTween.Hash("x", 9.78f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("chowk"), iTween.Hash("x", 3.85, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("chowk").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("chowk"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Hides the chowk sprite, runs chowkanim with the marker sound for 25 seconds while the dot
    /// colliders are on, then swaps the cloth sprite for pieces 1 to 4 and brings in the scissor.
    /// </summary>
    IEnumerator onchowk ()
    {
        GameObject.Find("chowk").GetComponent<SpriteRenderer>().enabled = false;
        iTween.ScaleTo(GameObject.Find("chowk"), iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear));
        GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("chowk").GetComponent<tk2dButton>().enabled = false;
        // i runs 0 to 99 inclusive, so the names go from "dot (0)" to "dot (99)", 100 objects,
        // each of which must be active.
        for (int i = 0; i <= 99; i++)
        {
            GameObject.Find("dot (" + i + ")").GetComponent<BoxCollider>().enabled = true;
        }
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("chowkanim").GetComponent<Animator>().enabled = true;
       
        GameObject.Find("markersound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(25f);
        GameObject.Find("chowkanim").GetComponent<Animator>().enabled = false;
        GameObject.Find("markersound").GetComponent<AudioSource>().Stop();
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Stop();
        iTween.MoveTo(GameObject.Find("chowkanim"), iTween.Hash("x", 9.78f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // The single cloth sprite is replaced by four sprites named 1 to 4, which onscissor then
        // moves down one by one.
        GameObject.Find("cloth").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("scissor"), iTween.Hash("x", -3.71f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("scissor").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("scissor"), iTween.Hash("x", 1.1, "y", 1.1, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
    /// <summary>
    /// Starts both blink loops first, then runs the scissor animation, sound and particles. Pieces
    /// 4, 3, 2 and 1 move down at 3.5, 8.5, 11.5 and 13.5 seconds after start, alternating between
    /// y -4.52 and -6.12.
    /// </summary>
    IEnumerator onscissor ()
    {
        StartCoroutine("scissorfun");
        StartCoroutine("scissorfun1");
        GameObject.Find("scissor").GetComponent<SpriteRenderer>().enabled = false;
        iTween.ScaleTo(GameObject.Find("scissor"), iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easetype", iTween.EaseType.linear));
        GameObject.Find("scissor").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        GameObject.Find("particles").GetComponent<AudioSource>().Play();
        GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("scissoranim").GetComponent<Animator>().enabled = true;
       
        GameObject.Find("scissors").GetComponent<AudioSource>().Play();
        GameObject.Find("scissorpart").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(3.5f);
        iTween.MoveTo(GameObject.Find("4"), iTween.Hash("y", -4.52f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(5f);
        iTween.MoveTo(GameObject.Find("3"), iTween.Hash("y", -6.12f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        iTween.MoveTo(GameObject.Find("2"), iTween.Hash("y", -4.52f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("1"), iTween.Hash("y", -6.12f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("scissoranim").GetComponent<Animator>().enabled = false;
        GameObject.Find("scissors").GetComponent<AudioSource>().Stop();
        GameObject.Find("scissorpart").GetComponent<ParticleSystem>().Stop();
        // Both blink loops end here, so scissor and scissor1 stay hidden.
        StopCoroutine("scissorfun");
        StopCoroutine("scissorfun1");
        // Needed after the stops because a loop can be halted while its object is active.
        scissor.SetActive(false);
        scissor1.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("scissoranim"), iTween.Hash("x", -5.6f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Bringing next into view is the last action of the step chain.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 2.26f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// One 0.4 second cycle: scissor is left as it was for the first 0.2 seconds, made active at
    /// 0.2 and inactive again at 0.4.
    /// </summary>
    IEnumerator scissorfun ()
    {
        yield return new WaitForSeconds(0.2f);
        scissor.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        scissor.SetActive(false);
        // Restarts itself by name, so the blink never ends on its own; it lasts until
        // StopCoroutine("scissorfun") or StopAllCoroutines runs, or this object is disabled or
        // destroyed. onscissor stops it by name once the cut is done.
        StartCoroutine("scissorfun");
    }
    /// <summary>
    /// Same 0.4 second cycle with the phases swapped: scissor1 goes inactive at 0.2, when scissor
    /// turns on, and active at 0.4, when scissor turns off. Both start together in onscissor, so
    /// the two alternate.
    /// </summary>
    IEnumerator scissorfun1()
    {
        yield return new WaitForSeconds(0.2f);
        scissor1.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        scissor1.SetActive(true);
        // Restarts itself like scissorfun; onscissor stops this one by its own name.
        StartCoroutine("scissorfun1");
    }

    /// <summary>
    /// LoadingScene.SceneNumber is set to 5 before LoadScene replaces this scene; a static field
    /// keeps its value across the load.
    /// </summary>
    public void play ()
    {
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }



	/// <summary>
	/// Left empty; everything runs from Start and the step coroutines.
	/// </summary>
	void Update () {
		
	}
}
