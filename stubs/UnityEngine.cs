// Plain stand-in for the Unity engine, not Unity itself: only the members that src/ calls, in the
// namespaces UnityEngine, UnityEngine.UI and UnityEngine.SceneManagement, plus the class Host, the
// hooks with which the player (player/) sets up scenes and runs frames. Nothing is drawn or heard:
// each component only keeps its state, and ToString tells that state for the player's `show`.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame, as in Unity, and takes the children too.</summary>
		public static void Destroy (Object obj) => Host.doomed.Add (obj);

		public static void DontDestroyOnLoad (Object target) => ((GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		internal static List<GameObject> live = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		internal GameObject root => transform.parent == null ? this : transform.parent.gameObject.root;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			live.Add (this);
			transform = AddComponent<Transform> ();
		}

		/// <summary>No scene files exist: a name that no live object has gets a new object.</summary>
		public static GameObject Find (string name) => live.Find (g => g.name == name) ?? new GameObject (name);

		public void SetActive (bool value) => activeSelf = value;

		public T GetComponent<T> () where T : Component => (T)GetComponent (typeof (T));

		/// <summary>Returns the attached component of that type, or adds one.</summary>
		public Component GetComponent (Type type) => components.Find (type.IsInstanceOfType) ?? AddComponent (type);

		public T[] GetComponents<T> () where T : Component => components.OfType<T> ().ToArray ();

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		/// <summary>Adds what the type requires first; Awake runs at once.</summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
				GetComponent (required.type);
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			Host.Call (component, "Awake");
			return component;
		}

		/// <summary>Calls the method on every component that has it; one that returns IEnumerator
		/// is started as a coroutine.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var component in components.ToArray ())
				if (Host.Call (component, methodName, value) is IEnumerator routine)
					((MonoBehaviour)component).StartCoroutine (routine);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string ToString () => GetType ().Name;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 localEulerAngles;

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>A new parent keeps the world position.</summary>
		public Transform parent {
			get => parentTransform;
			set { var stays = position; parentTransform = value; position = stays; }
		}

		public override string ToString () => "position " + position + " scale " + localScale + " rotation " + localEulerAngles;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public override string ToString () => base.ToString () + (enabled ? " on" : " off");
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Finds the method by name, private too, and runs it at once up to its first yield.</summary>
		public void StartCoroutine (string methodName) => StartCoroutine ((IEnumerator)Host.Call (this, methodName));

		public void StartCoroutine (IEnumerator routine) => Host.Run (this, routine);

		/// <summary>Ends this behaviour's coroutines that run the named method.</summary>
		public void StopCoroutine (string methodName) => Host.Stop (this, methodName);
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Behaviour
	{
		Sprite current;
		public Color color = new Color (1, 1, 1, 1);

		/// <summary>Missing art: a new renderer holds a blank sprite named after its object.</summary>
		public Sprite sprite {
			get => current ?? (current = new Sprite { name = gameObject.name });
			set => current = value;
		}

		public override string ToString () => "SpriteRenderer " + sprite.name + (enabled ? " shown " : " hidden ") + color;
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
		public override string ToString () => "AudioSource " + (isPlaying ? "playing" : "stopped");
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
		public override string ToString () => "ParticleSystem " + (isPlaying ? "playing" : "stopped");
	}

	public class Animator : Behaviour
	{
	}

	/// <summary>Maps a screen point to the same world point.</summary>
	public class Camera : Behaviour
	{
		public static Camera main = new Camera ();
		public float aspect;
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public static class Input
	{
		/// <summary>Set by the player from its press and move commands.</summary>
		public static Vector3 mousePosition;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		/// <summary>The int form leaves out max.</summary>
		public static int Range (int min, int max) => generator.Next (min, max);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Application
	{
		/// <summary>Takes the scene's name from the player's build list.</summary>
		public static void LoadLevel (int index) => SceneManagement.SceneManager.LoadScene (Host.buildList[index]);

		public static void OpenURL (string url) => Console.WriteLine ("open " + url);
	}

	/// <summary>
	/// Not Unity's: the hooks through which the player plays the host. Start loads build index 0;
	/// Frame runs one frame: Start and Update of enabled behaviours on active objects, coroutines
	/// whose wait has run out, then the pending Destroy calls, then a pending scene load.
	/// </summary>
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		internal static string[] buildList;
		static Action<string> setUp;
		static double time;
		static List<Routine> routines = new List<Routine> ();
		internal static List<Object> doomed = new List<Object> ();
		internal static string pendingScene;

		/// <summary>Clears every object and loads build index 0; setUp builds each scene by name.</summary>
		public static void Start (string[] scenes, Action<string> sceneSetUp)
		{
			buildList = scenes;
			setUp = sceneSetUp;
			GameObject.live.Clear ();
			routines.Clear ();
			doomed.Clear ();
			pendingScene = null;
			Load (scenes[0]);
		}

		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			foreach (var gameObject in GameObject.live.ToArray ())
				foreach (var behaviour in gameObject.components.OfType<MonoBehaviour> ().ToArray ())
					if (gameObject.activeSelf && behaviour.enabled && gameObject.components.Contains (behaviour)) {
						if (!behaviour.started) {
							behaviour.started = true;
							Call (behaviour, "Start");
						}
						Call (behaviour, "Update");
					}
			foreach (var routine in routines.ToArray ())
				if (!routines.Contains (routine))
					continue;
				else if (!routine.owner.gameObject.components.Contains (routine.owner))
					routines.Remove (routine);
				else if (routine.resumeAt <= time + 1e-4) {
					routines.Remove (routine);
					Run (routine.owner, routine.body);
				}
			foreach (var obj in doomed)
				Remove (obj);
			doomed.Clear ();
			if (pendingScene != null) {
				var scene = pendingScene;
				pendingScene = null;
				Load (scene);
			}
		}

		/// <summary>Destroys every object whose root is not kept by DontDestroyOnLoad, then sets up the scene.</summary>
		static void Load (string scene)
		{
			foreach (var gameObject in GameObject.live.Where (g => !g.root.kept).ToList ())
				Remove (gameObject);
			setUp (scene);
		}

		static void Remove (Object obj)
		{
			if (obj is GameObject gameObject) {
				GameObject.live.Remove (gameObject);
				gameObject.components.Clear ();
				foreach (var child in GameObject.live.Where (g => g.transform.parent == gameObject.transform).ToList ())
					Remove (child);
			} else if (obj is Component component)
				component.gameObject.components.Remove (component);
		}

		/// <summary>Runs a coroutine up to its next yield, and keeps it while it has more.</summary>
		internal static void Run (MonoBehaviour owner, IEnumerator body)
		{
			try {
				if (!body.MoveNext ())
					return;
			} catch (Exception e) {
				Console.WriteLine ("Exception: " + e.Message);
				return;
			}
			var wait = body.Current as WaitForSeconds;
			routines.Add (new Routine { owner = owner, body = body, resumeAt = time + (wait == null ? 0 : wait.seconds) });
		}

		/// <summary>The compiler names a coroutine's class after its method: &lt;name&gt;d__N.</summary>
		internal static void Stop (MonoBehaviour owner, string methodName) =>
			routines.RemoveAll (r => r.owner == owner && r.body.GetType ().Name.StartsWith ("<" + methodName + ">"));

		/// <summary>Calls a method of the component by name, private too, if it has one. An
		/// exception is printed, as Unity's console does, and the game goes on.</summary>
		internal static object Call (Component component, string methodName, object value = null)
		{
			var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			try {
				return method.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine ("Exception: " + e.InnerException.Message);
				return null;
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;

		/// <summary>Kept between 0 and 1.</summary>
		public float fillAmount {
			get => fill;
			set => fill = Math.Clamp (value, 0, 1);
		}

		public override string ToString () => "Image fill " + fill.ToString ("F3", CultureInfo.InvariantCulture);
	}

	public class Text : Behaviour
	{
		public string text = "";
		public override string ToString () => "Text \"" + text + "\"";
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void LoadScene (string sceneName) => Host.pendingScene = sceneName;
	}
}
