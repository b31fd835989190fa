using UnityEngine;

/// <summary>
/// The state that every screen shares for the whole run: the step counters of the spa screens,
/// the kite group and the winner of the competition.
/// </summary>
public class GameManager {
	static GameManager instance;

	public int counter, ct, ct1, ct2, next, win;
	public bool start_ani1, start_ani2, start_ani3, start_ani4;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
