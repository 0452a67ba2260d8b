/*
 * Compares two ways to persist a string: Unity PlayerPrefs, which is written and flushed at once,
 * and ApplicationCache, whose Load hands the value back through a callback. The loaded values are
 * kept in the two fields and drawn as labels on every OnGUI pass.
 */
using UnityEngine;
using Talvorix.Application.Cache;

public class ApplicationCacheDemo : MonoBehaviour {

	string player_prefs_text = string.Empty;
	string user_defaults_text = string.Empty;

	void Start() {
	}

	void OnGUI () {

		if (GUI.Button (new Rect (20,20,200,100), "Player Prefs Save")) {
			PlayerPrefs.SetString("player_prefs", "player prefs save");
			PlayerPrefs.Save ();
		}
		if (GUI.Button (new Rect (20,140,200,100), "Player Prefs Load")) {
			player_prefs_text = PlayerPrefs.GetString("player_prefs");
		}

		if (GUI.Button (new Rect (20,260,200,100), "User Defaults Save")) {
			ApplicationCache.Save ("user_defaults", "user defaults save");
		}
		if (GUI.Button (new Rect (20,380,200,100), "User Defaults Load")) {
			ApplicationCache.Load ("user_defaults", (param) => {
				user_defaults_text = param;
			});
		}

		GUI.Label (new Rect (240,20,200,100), player_prefs_text );
		GUI.Label (new Rect (240,260,200,100), user_defaults_text );
	}
}
