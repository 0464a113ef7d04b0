using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cross-promotion icons that change to random game icons every ChangeTime seconds until
/// StopChangingIcons.
/// </summary>
public class AllGameIcons : MonoBehaviour {

	public static AllGameIcons instance;
	public Image[] Icons;
	public Sprite[] GameIcons;
	public float ChangeTime = 2f;

	void Awake () {
		instance = this;
	}

	void Start () {
		ChangeRandomIcons ();
	}

	public void ChangeRandomIcons () {
		CancelInvoke ();
		for (int i = 0; i < Icons.Length; i++) {
			Icons [i].sprite = GameIcons [Random.Range (0, GameIcons.Length)];
		}
		Invoke ("ChangeRandomIcons", ChangeTime);
	}

	public void StopChangingIcons () {
		CancelInvoke ();
	}
}
