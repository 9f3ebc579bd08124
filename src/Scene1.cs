/*
 * Plays the intro of a dress-up round: the girl walks in, hands over a card and walks to the
 * center. A random coat, scarf, badge and cap are then shown and copied into the "load" objects.
 * play keeps those objects alive across scene loads and goes through LoadingScene to Scene2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene1 : MonoBehaviour {
	public GameObject eye1;
	public GameObject[] coat;
	public GameObject[] scarf;
	public GameObject[] badge;
	public GameObject[] cap;
	/// <summary>
	/// y, z and w hold the random scarf, badge and cap indices chosen in func; the coat index is
	/// kept in GameManager.Instance.dress_count instead.
	/// </summary>
	public int x,y,z,w;
		
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Bottom);
		iTween.MoveTo (GameObject.Find ("girl"), iTween.Hash ("x", 2.16f, "time", 1.8f,
		                                                                   "islocal", true, "easetype", iTween.EaseType.linear));
		StartCoroutine("func");
		StartCoroutine("eyefunc1");
	}
	IEnumerator func (){
			// The 1.8-second wait matches the walk-in tween time set in Start.
			yield return new WaitForSeconds(1.8f);
			GameObject.Find ("girl").GetComponent<Animator>().enabled=false;
			// Parenting the card to arm2 makes it follow the arm; its local position is set half a
			// second later.
			GameObject.Find("card").transform.parent=GameObject.Find("arm2").transform;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("card").transform.localPosition=new Vector2(-0.4f, -1.9f);
			 GameObject.Find ("girl").GetComponent<Animator> ().enabled = true;
	GameObject.Find("walking").GetComponent<AudioSource>().Play();
			iTween.MoveTo (GameObject.Find ("girl"), iTween.Hash ("x", -0.1f, "time", 1.1f,
			                                                      "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.1f);
			GameObject.Find ("girl").GetComponent<Animator> ().enabled = false;
	GameObject.Find("walking").GetComponent<AudioSource>().Stop();
			// Integer Random.Range excludes the upper bound, so the indices are coat 0–1, scarf
			// 0–3, badge 0–8 and cap 0–3. The arrays therefore need at least 2, 4, 9 and 4
			// entries.
			GameManager.Instance.dress_count= Random.Range(0,2);
		y =Random.Range(0,4);
		z = Random.Range(0,9);
		w =Random.Range(0,4);
	
			yield return new WaitForSeconds (0.1f);

			coat[GameManager.Instance.dress_count].GetComponent<SpriteRenderer>().enabled=true;
			scarf[y].GetComponent<SpriteRenderer>().enabled=true;
			badge[z].GetComponent<SpriteRenderer>().enabled=true;
			cap[w].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("skirt").GetComponent<SpriteRenderer>().enabled=true;

		
		StartCoroutine("loadeddata");


	}
	IEnumerator eyefunc1(){
		yield return new WaitForSeconds (0.5f);
		eye1.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		eye1.SetActive (false);
		StartCoroutine ("eyefunc1");


	}
	/// <summary>
	/// One second after the outfit appears, this slides "next" into view and copies the chosen
	/// sprites into the load objects. If play runs before this, the load objects keep their earlier
	/// sprites.
	/// </summary>
	IEnumerator loadeddata(){
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 2.28f, "time", 1f,
		                                                      "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("coatload").GetComponent<SpriteRenderer> ().sprite = coat [GameManager.Instance.dress_count].GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("scarfload").GetComponent<SpriteRenderer> ().sprite = scarf [y].GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("badgeload").GetComponent<SpriteRenderer> ().sprite = badge [z].GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("capload").GetComponent<SpriteRenderer> ().sprite = cap [w].GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("skirtload").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("skirt").GetComponent<SpriteRenderer> ().sprite;

	}
	public void play(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// DontDestroyOnLoad keeps these five objects, with their copied sprites, alive through the
		// loading scene and into the next one.
		DontDestroyOnLoad (GameObject.Find ("coatload"));
		DontDestroyOnLoad (GameObject.Find ("scarfload"));
		DontDestroyOnLoad (GameObject.Find ("badgeload"));
		DontDestroyOnLoad (GameObject.Find ("capload"));
		DontDestroyOnLoad (GameObject.Find ("skirtload"));
		// With SceneNumber 2, LoadingScene calls DorbeVan.ShowInterstitial at 80% and then loads
		// "Scene2".
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene");

	}//click closed
	
	// Update is called once per frame
	void Update () {
	
	}
}
