/*
 * Runs a dress-up scene. Instances whose tag is not one of the five item tags start an eye-blink
 * loop, switch off air-plan's Animator after a delay, and shake air-plan for 20 seconds. Five
 * button handlers each show one group of clickable item sprites and hide the other four. Item
 * sprites share this script, and a click copies the item's sprite into one of five display slots
 * chosen by its tag, with particles and sound. Every lookup goes through GameObject.Find by name,
 * so each named object must exist and be active, or the chained GetComponent call throws. play
 * hands off to the loading scene, removes the five load objects and keeps body alive across the
 * load.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Scene8 : MonoBehaviour
{
    /// <summary>
    /// Shown and hidden by eyefunc1; it is set in the Inspector and must be assigned on scene-level
    /// instances, or the first SetActive call throws.
    /// </summary>
    public GameObject eye1;

    void Awake()
    {
        // Awake runs on every instance, item sprites included, so these renderers may be enabled
        // many times over; setting enabled to true again changes nothing.
        GameObject.Find("capload").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("coatload").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("badgeload").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("scarfload").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("skirtload").GetComponent<SpriteRenderer>().enabled = true;
    }
    // Use this for initialization
    void Start()
    {
        // The item sprites carry this script only for OnMouseDown; the blink, func and the shake
        // belong to the scene itself.
        if (transform.tag == "cap" || transform.tag == "dpocket" || transform.tag == "pocket" || transform.tag == "scarf" || transform.tag == "badge")
            return;
        // Coroutines started by string must match the method name exactly, so renaming func or
        // eyefunc1 also means updating these strings.
        StartCoroutine("func");
        StartCoroutine("eyefunc1");
       
        // iTween.Hash takes alternating key and value pairs, so each key string must be spelled as
        // iTween expects; here it is a local rotation shake of up to one degree per axis lasting
        // 20 seconds.
        iTween.ShakeRotation(GameObject.Find("air-plan"), iTween.Hash("amount", new Vector3(1, 1, 1), "time", 20f, "islocal", true, "easetype", iTween.EaseType.spring));
    }
    IEnumerator func()
    {

        yield return new WaitForSeconds(3);
        // From the 3-second mark the Animator no longer drives air-plan, and the iTween shake
        // carries on for its remaining 17 seconds or so.
        GameObject.Find("air-plan").GetComponent<Animator>().enabled = false;

    }


    //ฟังกชั่นสำหรับการกระพริบตา
    IEnumerator eyefunc1()
    {

        yield return new WaitForSeconds(0.5f);

        eye1.SetActive(true);
        yield return new WaitForSeconds(0.5f);

        eye1.SetActive(false);
        // Rather than looping, each pass starts a fresh copy by name. The cycle is 0.5 s hidden,
        // then 0.5 s shown, then hidden again as the next copy waits, giving a 1-second blink
        // period. The chain stops only when coroutines on this object stop, for example when it is
        // deactivated or destroyed.
        StartCoroutine("eyefunc1");
    }



/// <summary>
/// Each onbtn handler follows the same pattern. It scales its own button to 1 over one second,
/// plays the shared particles and sounds, and disables only its own tk2dButton. It then enables
/// exactly one item group and disables the other four; this one shows the cap group.
/// </summary>
public void onbtn1()
    {
        iTween.ScaleTo(GameObject.Find("btn1"), iTween.Hash("x", 1, "y",1,  "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Only this button is switched off, so pressing btn1 and then btn2 leaves both disabled,
        // while untouched buttons keep working.
        GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("happy").GetComponent<AudioSource>().Play();


        // The collider is toggled along with the renderer because OnMouseDown needs a collider, so
        // hidden groups cannot be clicked while invisible.
        for (int i=1;i<=5;i++)
        {
            GameObject.Find("cap"+i).GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cap" + i).GetComponent<BoxCollider>().enabled = true;
        }

        // The badge group has ten objects and the others five, so loop bounds must match the names
        // in the scene. For example, if badge7 were missing, Find would return null at i = 7, the
        // handler would throw, and the pocket, scarf and dpocket groups below would be left
        // unchanged.
        for (int i = 1; i <= 10; i++)
        {
            GameObject.Find("badge" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("badge" + i).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("pocket" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("pocket" + i).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("scarf" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("scarf" + i).GetComponent<BoxCollider>().enabled = false;
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("dpocket" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dpocket" + i).GetComponent<BoxCollider>().enabled = false;
        }



    }

    /// <summary>
    /// Shows the scarf group and hides cap, badge, pocket and dpocket.
    /// </summary>
    public void onbtn2()
    {
        iTween.ScaleTo(GameObject.Find("btn2"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("happy").GetComponent<AudioSource>().Play();

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("cap" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cap" + i).GetComponent<BoxCollider>().enabled = false;
        }

        for (int i = 1; i <= 10; i++)
        {
            GameObject.Find("badge" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("badge" + i).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("pocket" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("pocket" + i).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("scarf" + i).GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("scarf" + i).GetComponent<BoxCollider>().enabled = true;
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("dpocket" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dpocket" + i).GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Shows all ten badges and hides the four five-item groups.
    /// </summary>
    public void onbtn3()
    {
        iTween.ScaleTo(GameObject.Find("btn3"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("btn3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("happy").GetComponent<AudioSource>().Play();

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("cap" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cap" + i).GetComponent<BoxCollider>().enabled = false;
        }

        for (int i = 1; i <= 10; i++)
        {
            GameObject.Find("badge" + i).GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("badge" + i).GetComponent<BoxCollider>().enabled = true;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("pocket" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("pocket" + i).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("scarf" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("scarf" + i).GetComponent<BoxCollider>().enabled = false;
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("dpocket" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dpocket" + i).GetComponent<BoxCollider>().enabled = false;
        }

    }
    /// <summary>
    /// Shows the pocket group; pocket and dpocket are separate groups with separate tags and slots.
    /// </summary>
    public void onbtn4()
    {
        iTween.ScaleTo(GameObject.Find("btn4"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("btn4").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("happy").GetComponent<AudioSource>().Play();

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("cap" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cap" + i).GetComponent<BoxCollider>().enabled = false;
        }

        for (int i = 1; i <= 10; i++)
        {
            GameObject.Find("badge" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("badge" + i).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("pocket" + i).GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("pocket" + i).GetComponent<BoxCollider>().enabled = true;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("scarf" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("scarf" + i).GetComponent<BoxCollider>().enabled = false;
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("dpocket" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dpocket" + i).GetComponent<BoxCollider>().enabled = false;
        }
    }
    /// <summary>
    /// Shows the dpocket group and hides the rest.
    /// </summary>
    public void onbtn5()
    {
        iTween.ScaleTo(GameObject.Find("btn5"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("btn5").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("happy").GetComponent<AudioSource>().Play();

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("cap" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cap" + i).GetComponent<BoxCollider>().enabled = false;
        }

        for (int i = 1; i <= 10; i++)
        {
            GameObject.Find("badge" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("badge" + i).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("pocket" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("pocket" + i).GetComponent<BoxCollider>().enabled = false;
        }
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("scarf" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("scarf" + i).GetComponent<BoxCollider>().enabled = false;
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("dpocket" + i).GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dpocket" + i).GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Unity calls this on the object whose collider was clicked, and its tag picks the slot: cap
    /// to GameObject1, scarf to GameObject2, dpocket to GameObject3, pocket to GameObject4 and
    /// badge to GameObject5. A tag matches at most one branch, and an instance with none of these
    /// tags does nothing here.
    /// </summary>
    public void OnMouseDown()
    {
        if (transform.tag == "cap")
        {
            Debug.Log("cap");
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // Only the sprite reference is copied, so choosing a second cap replaces the first in
            // GameObject1 rather than adding to it.
            GameObject.Find("GameObject1").GetComponent<SpriteRenderer>().sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
            GameObject.Find("GameObject1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("particles").GetComponent<AudioSource>().Play();
        }
        if (transform.tag == "dpocket")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("GameObject3").GetComponent<SpriteRenderer>().sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
            GameObject.Find("GameObject3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("particles").GetComponent<AudioSource>().Play();
        }
        if (transform.tag == "pocket")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("GameObject4").GetComponent<SpriteRenderer>().sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
            GameObject.Find("GameObject4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("particles").GetComponent<AudioSource>().Play();

        }
        if (transform.tag == "scarf")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("GameObject2").GetComponent<SpriteRenderer>().sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
            GameObject.Find("GameObject2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("particles").GetComponent<AudioSource>().Play();

        }
        if (transform.tag == "badge")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("GameObject5").GetComponent<SpriteRenderer>().sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
            GameObject.Find("GameObject5").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("particles").GetComponent<AudioSource>().Play();

        }
    }
    public void OnMouseUp()
    {
        // Runs when the button is released after a press on this collider; it only logs.
        Debug.Log("textureup");
    }

    public void play()
    {
        // Set before the switch so the loading scene can read this static value once it is
        // running.
        LoadingScene.SceneNumber = 10;
        // LoadScene finishes on a later frame rather than at once, so the Find calls below still
        // see objects in this scene.
        SceneManager.LoadScene("LoadingScene");
        // The five load objects whose renderers Awake enabled are removed here, just before the
        // scene changes.
        Destroy(GameObject.Find("capload"));
        Destroy(GameObject.Find("scarfload"));
        Destroy(GameObject.Find("badgeload"));
        Destroy(GameObject.Find("coatload"));
        Destroy(GameObject.Find("skirtload"));
        // DontDestroyOnLoad acts on root GameObjects, so body needs to sit at the scene root for
        // it to survive the load.
        DontDestroyOnLoad(GameObject.Find("body"));
    }



    void Update()
    {
        

    }
}
