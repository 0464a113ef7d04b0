/*
 * Shows which levels in the selection menu are open and loads the gameplay scene for the one
 * chosen. Each level button's second and third children are switched on or off based on "level" +
 * i flags saved in PlayerPrefs. The chosen number goes into the static levelselect, which
 * GameManager reads after scene 5 loads, after a three-second delay behind the loading panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour {

    public GameObject[] Levels;
    private int levelNum;
    public static int levelselect;
    public GameObject loadingPanel;
    public AudioSource MusicSource;
    public AudioSource SoundSource;

    private void Start () {
        // Marks the first level as open on every visit to this menu.
        PlayerPrefs.SetInt("level0", 1);
        Activatinglevels();
        GetMusicandSound();
    }
	
	private void Update () {
		
	}
    public void Activatinglevels()
    {
        // This local hides the field of the same name. It ends up one past the highest open level.
        int levelNum = 0;
        for (int i = 0; i < Levels.Length; i++)
        {
            if (PlayerPrefs.GetInt("level" + i) == 1)
            {
                Levels[i].transform.GetChild(1).gameObject.SetActive(false);
                Levels[i].transform.GetChild(2).gameObject.SetActive(false);
                levelNum = i + 1;
            }
            else
            {
                Levels[i].transform.GetChild(1).gameObject.SetActive(true);
                Levels[i].transform.GetChild(2).gameObject.SetActive(false);
            }
            // This runs on every pass of the loop, so the button after the highest open level seen
            // so far gets children 1 and 2 shown. For example, with levels 0 and 1 open out of 5,
            // Levels[2] ends with both shown.
            if (levelNum < Levels.Length)
            {
                Levels[levelNum].transform.GetChild(1).gameObject.SetActive(true);
                Levels[levelNum].transform.GetChild(2).gameObject.SetActive(true);
            }
        }
    }
    public void Level(int num)
    {
        levelNum = num;
        levelselect = num;
        loadingPanel.SetActive(true);
        // Calls LoadingScreen by name after 3 seconds, leaving the loading panel on screen for
        // that time.
        Invoke("LoadingScreen", 3);
    }
    public void LoadingScreen()
    {
        CancelInvoke();
        SceneManager.LoadScene(5);
    }
    public void Back()
    {
        SceneManager.LoadScene(3);
    }
    public void GetMusicandSound()
    {
        // Reads saved volumes without the first-run check, so a missing key gives volume 0.
        float music = PlayerPrefs.GetFloat("music");
        MusicSource.volume = music;
        float sound = PlayerPrefs.GetFloat("sound");
        SoundSource.volume = sound;
    }
}
