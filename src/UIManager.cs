/*
 * Runs the in-game HUD and overlay panels for a driving level. On Start it enables the selected
 * vehicle and the first start position, points the follow camera at that vehicle, then collects
 * the vehicle's front and side camera anchors. Button handlers and game events then freeze or
 * resume time, mute the vehicle audio, and show one numbered child of Screen. Each panel index has
 * one meaning: 1 pause, 2 time up, 3 fail, 4 level complete, 5 all levels complete, and the last
 * child time reward. Completion also writes unlock flags and cash into PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class UIManager :MonoBehaviour
{
	public GameObject Cam;
	/// <summary>
	/// Position in the three-step camera cycle (0, 1, 2) used by CameraSetting.
	/// </summary>
	private int cam_count;
	public string[] Objective;
	public GameObject[] TargetCams;
	public GameObject Players;
	public int PlayerNum;
	public GameObject game_manager;
	public GameObject Screen;
	public GameObject[] CashandStars;
	public Sprite[] stars;
	private int cashvalue;
	public GameObject SteerOptions;
	void Awake()
	{
		// Two slots: index 0 holds the front camera anchor and index 1 the side anchor.
		TargetCams = new GameObject[2];
	}
	void Start()
	{
		// This must run before GetCamTargetPoints, because it sets PlayerNum, which that method
		// uses to find the vehicle.
		ActivatingPlayer ();
		GetCamTargetPoints ();
	}

	void Update()
	{
	}
	private void ActivatingPlayer()
	{
		int LevelNumber = 0;
		// Reapplies the saved steering choice so the matching control set is shown when the level
		// starts.
		int steer = PlayerPrefs.GetInt ("steer");
		SteerValue (steer);
		PlayerNum = VehicleSelection.VehicleNum;
		Players.transform.GetChild (PlayerNum).gameObject.SetActive (true);
		game_manager.GetComponent<GameManager>().level.StartPos.transform.GetChild (LevelNumber).gameObject.SetActive (true);
		Cam.GetComponent<EVP.VehicleCameraController> ().target = Players.transform.GetChild (PlayerNum);
		// Child 2 of the vehicle is the initial fixed-camera anchor until CameraSetting replaces
		// it.
		Cam.GetComponent<EVP.VehicleCameraController> ().targetFixedPosition = Players.transform.GetChild (PlayerNum).GetChild (2);
	}
	public void GetCamTargetPoints()
	{
		// Only children tagged "FrontCam" or "SideCam" are kept, and a later match overwrites an
		// earlier one. A slot with no match stays null.
		for (int i = 0; i < Players.transform.GetChild (PlayerNum).childCount; i++)
		{
			if (Players.transform.GetChild (PlayerNum).GetChild (i).gameObject.tag == "FrontCam") {
				TargetCams [0] = Players.transform.GetChild (PlayerNum).GetChild (i).gameObject;
			} else if (Players.transform.GetChild (PlayerNum).GetChild (i).gameObject.tag == "SideCam") {
				TargetCams [1] = Players.transform.GetChild (PlayerNum).GetChild (i).gameObject;
			}
		}
	}
	public void CameraSetting()
	{
		// Each press moves to the next view: 0 gives the front fixed view, 1 the side fixed view,
		// and 2 returns to the smooth follow camera and resets to 0.
		if (cam_count == 0) {
			cam_count++;
			Cam.GetComponent<EVP.VehicleCameraController> ().targetFixedPosition = TargetCams [0].transform;
			Cam.GetComponent<EVP.VehicleCameraController> ().FixedCam ();
		} else if(cam_count == 1) {
			cam_count++;
			Cam.GetComponent<EVP.VehicleCameraController> ().targetFixedPosition = TargetCams [1].transform;
			Cam.GetComponent<EVP.VehicleCameraController> ().FixedCam ();
		}
		else if (cam_count == 2) {
			cam_count = 0;
			Cam.GetComponent<EVP.VehicleCameraController> ().SmoothCam (1);
		}
	}
	public void PausePanel()
	{
		Players.transform.GetChild (PlayerNum).GetComponent<AudioSource> ().mute = true;
		// Setting timeScale to 0 freezes physics and scaled time until a button sets it back to 1.
		Time.timeScale = 0f;
		Screen.SetActive (true);
		Screen.transform.GetChild (1).gameObject.SetActive (true);
		game_manager.GetComponent<GameManager> ().FreeModeItem.SetActive (false);
	}
	public void BtnEvent(string name)
	{
		AllGameIcons.instance.StopChangingIcons ();
		// These are separate ifs, so the name must match one of them exactly. An unknown name only
		// stops the icon changes.
		if (name == "resume") 
		{
			Time.timeScale = 1f;
			Players.transform.GetChild (PlayerNum).GetComponent<AudioSource> ().mute = false;
			Screen.SetActive (false);
			Screen.transform.GetChild (1).gameObject.SetActive (false);
			if (ModeSelection.ModeNum == 1)
			{
				game_manager.GetComponent<GameManager> ().FreeModeItem.SetActive (true);
			}
		}
		if (name == "restart") 
		{
			// timeScale carries over between scenes, so it is reset before each load.
			Time.timeScale = 1f;
			SceneManager.LoadScene (5);
		}
		if (name == "home")
		{
			Time.timeScale = 1f;
			SceneManager.LoadScene (1);
		}
		if (name == "like") 
		{
			Application.OpenURL (ConsoliAds.Instance.RateUsURL());
		}
		if (name == "next")
		{
			Time.timeScale = 1f;
			SceneManager.LoadScene (4);
		}
	}
	public void CrossBtn(GameObject obj)
	{
		obj.SetActive (false);
	}
	public void RateUs(GameObject obj)
	{
		Screen.SetActive (false);
		obj.SetActive (false);
		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("rateus", 1);
		Application.OpenURL (ConsoliAds.Instance.RateUsURL());
	}
	public void TimesUp()
	{
		Players.transform.GetChild (PlayerNum).GetComponent<AudioSource> ().mute = true;
		Time.timeScale = 0f;
		Screen.SetActive (true);
		Screen.transform.GetChild (2).gameObject.SetActive (true);
	}
	public void Levelfail()
	{
		Players.transform.GetChild (PlayerNum).GetComponent<AudioSource> ().mute = true;
		Time.timeScale = 0f;
		Screen.SetActive (true);
		Screen.transform.GetChild (3).gameObject.SetActive (true);
	}
	public void LevelComplete()
	{
		Players.transform.GetChild (PlayerNum).GetComponent<AudioSource> ().mute = true;
		Time.timeScale = 0f;
		Screen.SetActive (true);
		int num = LevelSelection.levelselect + 1;
		// Unlocks the next level, so selecting level 2 writes "level3" = 1.
		PlayerPrefs.SetInt ("level" + num, 1);
		SetCash ();
		CashandStars[0].transform.GetChild (0).GetComponent<Text> ().text = cashvalue.ToString ();
		for (int i = 0; i < CashandStars [1].transform.childCount; i++) 
		{
			Debug.Log ("Level complete");
			// Every star image is set to the first sprite.
			CashandStars [1].transform.GetChild (i).GetComponent<Image> ().sprite = stars [0];
		}
		Screen.transform.GetChild (4).gameObject.SetActive (true);
	}
	public void LevelsComplete()
	{
		AllGameIcons.instance.ChangeRandomIcons ();
		Time.timeScale = 0f;
		Screen.SetActive (true);
		SetCash ();
		PlayerPrefs.SetInt ("mode1", 1);
		Screen.transform.GetChild (5).gameObject.SetActive (true);
	}
	public void SetCash()
	{
		// Levels 0–2 pay 5000, 3–5 pay 8000 and 6–8 pay 12000. At 9 or above no branch matches, so
		// cashvalue keeps its previous value, which starts at 0.
		if (LevelSelection.levelselect < 3) {
			cashvalue = 5000;

		} else if (LevelSelection.levelselect < 6 && LevelSelection.levelselect > 2) {
			cashvalue = 8000;
		} else if (LevelSelection.levelselect < 9 && LevelSelection.levelselect > 5) {
			cashvalue = 12000;
		}
		// The cash is added to the running total each time this is called.
		PlayerPrefs.SetInt ("TotalCash",PlayerPrefs.GetInt ("TotalCash") + cashvalue);
	}
	public void SteerValue(int num)
	{
		PlayerPrefs.SetInt ("steer", num);
		Debug.Log ("Steer value " + num);
		// A value of 0 or 1 shows that control set and hides the other. Any other value hides
		// both.
		if (num == 0) 
		{
			SteerOptions.transform.GetChild (0).gameObject.SetActive (true);
			SteerOptions.transform.GetChild (1).gameObject.SetActive (false);
		} 
		else if (num == 1) 
		{
			SteerOptions.transform.GetChild (1).gameObject.SetActive (true);
			SteerOptions.transform.GetChild (0).gameObject.SetActive (false);
		}
		else 
		{
			SteerOptions.transform.GetChild (0).gameObject.SetActive (false);
			SteerOptions.transform.GetChild (1).gameObject.SetActive (false);
		}
	}
	public void showTimeRewardPanel()
	{
		Screen.SetActive (true);
		Screen.transform.GetChild (Screen.transform.childCount - 1).gameObject.SetActive (true);
	}
	public void TimeRewardPanelClose()
	{
		Screen.SetActive (true);
		Screen.transform.GetChild (Screen.transform.childCount - 1).gameObject.SetActive (false);
		// Closing the reward panel returns to the time-up panel, child 2.
		Screen.transform.GetChild (2).gameObject.SetActive (true);
	}

}
