// Small working replacement for the iTween tweening script, not iTween itself: MoveTo, ScaleTo,
// RotateTo, RotateBy, ShakeRotation and Stop, as src/ calls them. Each tween is a component on its
// object that moves the transform frame by frame; a new tween of the same kind (move, scale,
// rotate, shake) replaces the one running there. Every ease type runs linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutBounce }

	public enum LoopType { none, loop, pingPong }

	static System.Random jiggle = new System.Random ();
	string kind;
	bool local;
	Vector3 from, to;
	float time, elapsed;
	LoopType looptype;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, "move", args, false);

	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, "scale", args, false);

	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, "rotate", args, false);

	/// <summary>Turns by the z amount at "speed" degrees a second.</summary>
	public static void RotateBy (GameObject target, Hashtable args) => Launch (target, "rotate", args, true);

	/// <summary>Jiggles the rotation by up to "amount" for "time" seconds, then puts it back.</summary>
	public static void ShakeRotation (GameObject target, Hashtable args) => Launch (target, "shake", args, false);

	/// <summary>Ends every tween on the object where it stands.</summary>
	public static void Stop (GameObject target) => target.components.RemoveAll (c => c is iTween);

	static void Launch (GameObject target, string kind, Hashtable args, bool by)
	{
		target.components.RemoveAll (c => c is iTween tween && tween.kind == kind);
		var tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.local = args.ContainsKey ("islocal") && (bool)args["islocal"];
		tween.looptype = args.ContainsKey ("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		tween.from = tween.Value;
		tween.to = kind == "shake" ? (Vector3)args["amount"] : by ? tween.from + Axes (args, new Vector3 ()) : Axes (args, tween.from);
		tween.time = by ? Math.Abs (tween.to.z - tween.from.z) / Number (args, "speed") : Number (args, "time");
	}

	static float Number (Hashtable args, string key) => Convert.ToSingle (args[key]);

	/// <summary>The axes that args give replace those of start.</summary>
	static Vector3 Axes (Hashtable args, Vector3 start) => new Vector3 (
		args.ContainsKey ("x") ? Number (args, "x") : start.x,
		args.ContainsKey ("y") ? Number (args, "y") : start.y,
		args.ContainsKey ("z") ? Number (args, "z") : start.z);

	Vector3 Value {
		get => kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "scale" ? transform.localScale : transform.localEulerAngles;
		set {
			if (kind == "move" && local)
				transform.localPosition = value;
			else if (kind == "move")
				transform.position = value;
			else if (kind == "scale")
				transform.localScale = value;
			else
				transform.localEulerAngles = value;
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min (elapsed / time, 1);
		if (kind == "shake")
			Value = t < 1 ? from + new Vector3 (to.x * Jiggle (), to.y * Jiggle (), to.z * Jiggle ()) : from;
		else
			Value = from + (to - from) * t;
		if (t < 1)
			return;
		elapsed = 0;
		if (looptype == LoopType.none)
			gameObject.components.Remove (this);
		else if (looptype == LoopType.loop)
			Value = from;
		else {
			var back = from;
			from = to;
			to = back;
		}
	}

	static float Jiggle () => (float)(jiggle.NextDouble () * 2 - 1);

	public override string ToString () => "iTween " + kind;
}
