using UnityEngine;

/// <summary>
/// Counts the level's time down and calls UIManager.TimesUp once at zero. Sits on the UIManager
/// object; free mode disables it.
/// </summary>
public class Timer : MonoBehaviour {

	public float LevelTime = 60f;

	void Update () {
		LevelTime -= Time.deltaTime;
		if (LevelTime <= 0) {
			LevelTime = 0;
			enabled = false;
			GetComponent<UIManager> ().TimesUp ();
		}
	}
}
