/*
 * Runs a dress-up scene with five item categories. Each onbtn1 to onbtn5 handler shows one
 * category's item sprites and colliders and hides the other four. Clicking a visible item copies
 * its sprite into the slot object for that category, chosen by the item's tag. The same class is
 * attached both to the scene controller and to every item sprite, and Start returns early for the
 * items, so only the controller runs the blinking and shake coroutines. play moves on through the
 * loading scene and keeps the body object alive across the switch.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Scene9 : MonoBehaviour {


	/// <summary>
	/// The object that the eyefunc1 loop turns on and off to make a blink. It must be assigned in
	/// the inspector.
	/// </summary>
	public GameObject eye1;





	// Use this for initialization

	void Awake()
	{
		// Awake runs on every instance of this script, items included, so these five sprites are
		// enabled as many times as there are instances. The repeated calls have no added effect.
		GameObject.Find("capload").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("coatload").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("badgeload").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("scarfload").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("skirtload").GetComponent<SpriteRenderer>().enabled=true;

	}
	void Start () {
		// The item sprites carry this script only for OnMouseDown; the blink, func and the shake
		// belong to the scene itself.
		if(this.gameObject.transform.tag=="cap"||this.gameObject.transform.tag=="dpocket"||this.gameObject.transform.tag=="pocket"
			||this.gameObject.transform.tag=="scarf"||this.gameObject.transform.tag=="badge")
			return;
		// func and eyefunc1 are started by name, so renaming either method stops its coroutine
		// from starting.
		StartCoroutine("func");
		StartCoroutine("eyefunc1");
		// The 20-second shake runs alongside func, which stops the air-plan animator after 3
		// seconds but leaves this rotation shake running.
		iTween.ShakeRotation(GameObject.Find("air-plan"), iTween.Hash("amount", new Vector3(1f, 1f, 1f), "time", 20f ,"islocal" ,true, "easetype", iTween.EaseType.spring));
	}

	IEnumerator func()
	{
		yield return new WaitForSeconds(3);
		GameObject.Find("air-plan").GetComponent<Animator>().enabled = false;
	}
	/// <summary>
	/// Shows eye1 for half a second and hides it for half a second, then starts itself again. This
	/// gives a one-second blink cycle that repeats for as long as this object can run coroutines.
	/// </summary>
	IEnumerator eyefunc1()
	{
		yield return new WaitForSeconds(0.5f);
		eye1.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		eye1.SetActive(false);
		StartCoroutine("eyefunc1");
	}
	/// <summary>
	/// Shows the five caps (cap1 to cap5) and hides the badges, pockets, scarves and dpockets.
	/// Every name built in these loops must exist in the scene, or Find returns null and the call
	/// throws partway through the loop.
	/// </summary>
	public void onbtn1()
	{
		
	

	
				// Tweens the button's x and y scale back to 1 over one second.
				iTween.ScaleTo (GameObject.Find ("btn1"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));

				GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Disabling the tk2dButton makes each button fire once. The other four buttons stay
		// usable.
		GameObject.Find("btn1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("happy").GetComponent<AudioSource>().Play();
		for(int i=1;i<=5;i++)
	{
		GameObject.Find("cap"+i).GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("cap"+i).GetComponent<BoxCollider>().enabled=true;
	}

	// There are ten badges (badge1 to badge10), while every other category has five, so this loop
	// bound differs from the rest.
	for(int i=1;i<=10;i++)
	{
		GameObject.Find("badge"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("badge"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("pocket"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("pocket"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("scarf"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("scarf"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("dpocket"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("dpocket"+i).GetComponent<BoxCollider>().enabled=false;
	}
	}
	/// <summary>
	/// Shows scarf1 to scarf5 and hides the other four categories, following the same pattern as
	/// onbtn1.
	/// </summary>
	public void onbtn2()
	{
		



				iTween.ScaleTo (GameObject.Find ("btn2"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));

				GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("btn2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("happy").GetComponent<AudioSource>().Play();
		for(int i=1;i<=5;i++)
	{
		GameObject.Find("cap"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cap"+i).GetComponent<BoxCollider>().enabled=false;
	}

	for(int i=1;i<=10;i++)
	{
		GameObject.Find("badge"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("badge"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("pocket"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("pocket"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("scarf"+i).GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("scarf"+i).GetComponent<BoxCollider>().enabled=true;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("dpocket"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("dpocket"+i).GetComponent<BoxCollider>().enabled=false;
	}
	}
	/// <summary>
	/// Shows badge1 to badge10 and hides the other four categories.
	/// </summary>
	public void onbtn3()
	{
		
	

		iTween.ScaleTo (GameObject.Find ("btn3"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));

		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("btn3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("happy").GetComponent<AudioSource>().Play();
		for(int i=1;i<=5;i++)
	{
		GameObject.Find("cap"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cap"+i).GetComponent<BoxCollider>().enabled=false;
	}

	for(int i=1;i<=10;i++)
	{
		GameObject.Find("badge"+i).GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("badge"+i).GetComponent<BoxCollider>().enabled=true;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("pocket"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("pocket"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("scarf"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("scarf"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("dpocket"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("dpocket"+i).GetComponent<BoxCollider>().enabled=false;
	}
	}
	/// <summary>
	/// Shows pocket1 to pocket5 and hides the other four categories.
	/// </summary>
	public void onbtn4()
	{
		
	

		iTween.ScaleTo (GameObject.Find ("btn4"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));

		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("btn4").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("happy").GetComponent<AudioSource>().Play();
		for(int i=1;i<=5;i++)
	{
		GameObject.Find("cap"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cap"+i).GetComponent<BoxCollider>().enabled=false;
	}

	for(int i=1;i<=10;i++)
	{
		GameObject.Find("badge"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("badge"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("pocket"+i).GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("pocket"+i).GetComponent<BoxCollider>().enabled=true;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("scarf"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("scarf"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("dpocket"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("dpocket"+i).GetComponent<BoxCollider>().enabled=false;
	}
	}
		/// <summary>
		/// Shows dpocket1 to dpocket5 and hides the other four categories.
		/// </summary>
		public void onbtn5()
	{

				iTween.ScaleTo (GameObject.Find ("btn5"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));

				GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("btn5").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("happy").GetComponent<AudioSource>().Play();
		for(int i=1;i<=5;i++)
	{
		GameObject.Find("cap"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cap"+i).GetComponent<BoxCollider>().enabled=false;
	}

	for(int i=1;i<=10;i++)
	{
		GameObject.Find("badge"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("badge"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("pocket"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("pocket"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("scarf"+i).GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("scarf"+i).GetComponent<BoxCollider>().enabled=false;
	}
	for(int i=1;i<=5;i++)
	{
		GameObject.Find("dpocket"+i).GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("dpocket"+i).GetComponent<BoxCollider>().enabled=true;
	}
	}
	/// <summary>
	/// Maps each tag to a fixed slot: cap goes to GameObject1, scarf to GameObject2, dpocket to
	/// GameObject3, pocket to GameObject4 and badge to GameObject5. The tags are checked one by
	/// one, and an object with any other tag does nothing here.
	/// </summary>
	public void OnMouseDown()
	{
		if(this.gameObject.transform.tag=="cap")
		{
			Debug.Log("cap");
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			// Copies the clicked item's sprite into the slot, so a later pick in the same category
			// replaces the earlier one.
			GameObject.Find("GameObject1").GetComponent<SpriteRenderer>().sprite=this.gameObject.GetComponent<SpriteRenderer>().sprite;
			GameObject.Find("GameObject1").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("particles").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.tag=="dpocket")
		{
			
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			GameObject.Find("GameObject3").GetComponent<SpriteRenderer>().sprite=this.gameObject.GetComponent<SpriteRenderer>().sprite;
			GameObject.Find("GameObject3").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("particles").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.tag=="pocket")
		{
			
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			GameObject.Find("GameObject4").GetComponent<SpriteRenderer>().sprite=this.gameObject.GetComponent<SpriteRenderer>().sprite;
			GameObject.Find("GameObject4").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("particles").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.tag=="scarf")
		{
			
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			GameObject.Find("GameObject2").GetComponent<SpriteRenderer>().sprite=this.gameObject.GetComponent<SpriteRenderer>().sprite;
			GameObject.Find("GameObject2").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("particles").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.tag=="badge")
		{
			
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			GameObject.Find("GameObject5").GetComponent<SpriteRenderer>().sprite=this.gameObject.GetComponent<SpriteRenderer>().sprite;
			GameObject.Find("GameObject5").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("magic2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("particles").GetComponent<AudioSource>().Play();
		}
	}
	public void OnMouseUp()
	{
		Debug.Log("textureup");
	}
	/// <summary>
	/// Switches to the loading scene and asks it to go on to scene 10.
	/// </summary>
	public void play()
	{
		LoadingScene.SceneNumber = 10;
		// LoadScene switches scenes at the end of the frame, so the Find, Destroy and
		// DontDestroyOnLoad calls below still act on objects in the current scene.
		SceneManager.LoadScene ("LoadingScene");
		Destroy(GameObject.Find("capload"));
		Destroy(GameObject.Find("scarfload"));
		Destroy(GameObject.Find("badgeload"));
		Destroy(GameObject.Find("coatload"));
		Destroy(GameObject.Find("skirtload"));
		// Keeps body alive through the scene change, while the five load objects above are
		// destroyed.
		DontDestroyOnLoad (GameObject.Find ("body"));
		
	}

	void Update () {
		
	}
}
