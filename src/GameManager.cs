using UnityEngine;

/// <summary>
/// The game's shared state across scenes: the stitch counter ct, the outfit dress_count picked in
/// Scene1, and the garment's position when a drag began. Made on first use.
/// </summary>
public class GameManager {
	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null)
				instance = new GameManager ();
			return instance;
		}
	}

	public int ct;
	public int dress_count;
	public Vector3 is_old_position;
}
