using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class dottrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Hides drop-tagged sprites on contact. Their colliders stay on, so repeat contacts only hide
	/// them again.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		Debug.Log("OnTriggerEnter");
		if(other.gameObject.transform.tag=="drop")
		{
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;

		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
