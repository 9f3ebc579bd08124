// The example host: it plays Unity's part for the scripts in src/. It holds the build list and each
// scene's set-up (what the scene files held), loads build index 0, then reads a player's commands
// from standard input, one a line, and prints what the game does. See README.md for the commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Player
{
	public static readonly string[] BuildList = {
		"Main", "LoadingScene", "Scene2", "Scene3", "Scene4", "Scene5", "Scene6",
		"Scene7", "Scene8", "Scene9", "Scene10", "Scene12", "Scene1"
	};

	GameObject pressed;

	public Player ()
	{
		Host.Start (BuildList, SetUp);
	}

	static void Main ()
	{
		var player = new Player ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			player.Do (line);
	}

	/// <summary>Carries out one command line; a bad one is reported and skipped.</summary>
	public void Do (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		var rest = string.Join (" ", words.Skip (1));
		try {
			switch (words[0]) {
			case "wait":
				for (int frames = (int)Math.Round (Number (words[1]) / 0.02f); frames > 0; frames--)
					Host.Frame (0.02f);
				break;
			case "click":
				if (words.Length > 3)
					GameObject.Find (words[1]).SendMessage (words[2], int.Parse (words[3]));
				else
					GameObject.Find (words[1]).SendMessage (words[2]);
				break;
			case "tap":
				var tapped = GameObject.Find (rest);
				Mouse (tapped, "OnMouseDown");
				Mouse (tapped, "OnMouseUp");
				break;
			case "press":
				pressed = GameObject.Find (string.Join (" ", words.Skip (1).SkipLast (2)));
				Point (words[^2], words[^1]);
				Mouse (pressed, "OnMouseDown");
				break;
			case "move":
				Point (words[1], words[2]);
				Mouse (pressed, "OnMouseDrag");
				break;
			case "release":
				Mouse (pressed, "OnMouseUp");
				pressed = null;
				break;
			case "touch":
				var obj = GameObject.Find (words[1]);
				var other = GameObject.Find (string.Join (" ", words.Skip (2))).GetComponent<BoxCollider> ();
				if (obj.GetComponent<BoxCollider> ().enabled && other.enabled)
					obj.SendMessage ("OnTriggerEnter", other);
				break;
			case "show":
				var shown = GameObject.Find (rest);
				Console.WriteLine (shown.name + ": " + (shown.activeSelf ? "active" : "inactive") + ", "
					+ string.Join (", ", shown.GetComponents<Component> ()));
				break;
			default:
				Console.WriteLine ("unknown command: " + line);
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			Console.WriteLine ("bad command: " + line);
		}
	}

	static float Number (string word) => float.Parse (word, CultureInfo.InvariantCulture);

	static void Point (string x, string y) => Input.mousePosition = new Vector3 (Number (x), Number (y), 0);

	/// <summary>Mouse events reach only an active object whose collider, if it has one, is on.</summary>
	static void Mouse (GameObject target, string message)
	{
		if (target != null && target.activeSelf && target.GetComponents<BoxCollider> ().All (collider => collider.enabled))
			target.SendMessage (message);
	}

	/// <summary>
	/// What each scene file held: the object named after the scene carries the script of that
	/// name, its inspector fields set to the objects named after them, and the scene's own parts.
	/// </summary>
	static void SetUp (string scene)
	{
		Console.WriteLine ("scene " + scene);
		var script = typeof (GameManager).Assembly.GetType (scene);
		if (script != null)
			Attach (GameObject.Find (scene), script);
		switch (scene) {
		case "Main":
			var bgsound = GameObject.Find ("bgsound");
			bgsound.GetComponent<BgSoundScript> ();
			bgsound.GetComponent<AudioSource> ().Play ();
			break;
		case "Scene1":
			var customer = GameObject.Find ("Scene1").GetComponent<Scene1> ();
			customer.coat = Hidden ("coat", 2, "Untagged");
			customer.scarf = Hidden ("scarf", 4, "Untagged");
			customer.badge = Hidden ("badge", 9, "Untagged");
			customer.cap = Hidden ("cap", 4, "Untagged");
			break;
		case "Scene2":
		case "Scene3":
		case "Scene4":
			Button ("shower", scene, "onshower", true);
			Button ("iron", scene, "oniron", false);
			Button ("measuring", scene, "onmeasure", false);
			Button ("chowk", scene, "onchowk", false);
			Button ("scissor", scene, "onscissor", false);
			GameObject.Find ("shower").GetComponent<ColliderScript> ();
			GameObject.Find ("iron").GetComponent<dottrigger> ();
			Hidden ("drop", 25, "drop");
			break;
		case "Scene5":
			Sewing ("skirt", typeof (ColliderScript), 0, 53);
			break;
		case "Scene6":
			Sewing ("coat", typeof (colliderscript1), 1, 55);
			break;
		case "Scene7":
			Sewing ("coat", typeof (collider1), 0, 99);
			break;
		case "Scene8":
		case "Scene9":
			for (int i = 1; i <= 5; i++)
				Button ("btn" + i, scene, "onbtn" + i, true);
			foreach (var group in new[] { "cap", "scarf", "pocket", "dpocket", "badge" })
				foreach (var item in Hidden (group, group == "badge" ? 10 : 5, group))
					Attach (item, script);
			for (int i = 1; i <= 5; i++)
				GameObject.Find ("GameObject" + i).transform.parent = GameObject.Find ("body").transform;
			break;
		}
	}

	/// <summary>Adds the script and sets its GameObject and component fields by their names.</summary>
	static void Attach (GameObject target, Type script)
	{
		var component = target.AddComponent (script);
		foreach (var field in script.GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			if (field.FieldType == typeof (GameObject))
				field.SetValue (component, GameObject.Find (field.Name));
			else if (typeof (Component).IsAssignableFrom (field.FieldType))
				field.SetValue (component, GameObject.Find (field.Name).GetComponent (field.FieldType));
	}

	static void Button (string name, string target, string message, bool enabled)
	{
		var button = GameObject.Find (name).GetComponent<tk2dButton> ();
		button.targetObject = GameObject.Find (target);
		button.messageName = message;
		button.enabled = enabled;
	}

	/// <summary>Objects name1 to nameN, tagged, their sprites hidden and their colliders off.</summary>
	static GameObject[] Hidden (string name, int count, string tag)
	{
		var items = Enumerable.Range (1, count).Select (i => GameObject.Find (name + i)).ToArray ();
		foreach (var item in items) {
			item.tag = tag;
			item.GetComponent<SpriteRenderer> ().enabled = false;
			item.GetComponent<BoxCollider> ().enabled = false;
		}
		return items;
	}

	/// <summary>The garment carries Drag; the needle "collide" carries the seam script, its
	/// collider off until the garment is pressed; the dots are tagged "dotss".</summary>
	static void Sewing (string garment, Type seam, int firstDot, int lastDot)
	{
		GameObject.Find (garment).GetComponent<Drag> ();
		GameObject.Find ("collide").AddComponent (seam);
		GameObject.Find ("collide").GetComponent<BoxCollider> ().enabled = false;
		for (int i = firstDot; i <= lastDot; i++)
			GameObject.Find ("dot (" + i + ")").tag = "dotss";
	}
}
