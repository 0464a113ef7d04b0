/*
 * Runs the main menu: it spins the play button's first child, sends named button events to
 * settings, exit, rating, more apps or the play scene, and manages the sound and music sliders. On
 * first run it writes default volumes of 1 to PlayerPrefs, and the other scenes read those keys. A
 * static flag makes mode 1 start locked again once per app session.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{

    public GameObject PlayBtn;
    public GameObject screen;
    public Slider SoundSlider;
    public AudioSource SoundSource;
    public Slider MusicSlider;
    public AudioSource MusicSource;
    public Button removeAdsBtn;
    int speed;
    /// <summary>
    /// Static, so it survives scene reloads. The reset in Start therefore runs only on the first
    /// menu load of each app session.
    /// </summary>
    public static bool GameCheck;

    private void Awake()
    {
        
    }
    void Start()
    {
        if (GameCheck == false)
        {
            GameCheck = true;
            Debug.Log("Game Check");
            // Clears the saved flag for mode 1 so ModeSelection shows it as locked again.
            PlayerPrefs.SetInt("mode1", 0);
        }
        speed = 50;
        GetMusicandSound();      
    }
   
    void Update()
    {
        // Spins at speed degrees per second (50), independent of frame rate.
        PlayBtn.transform.GetChild(0).Rotate(Vector3.back, speed * Time.deltaTime);
        // Checked each frame, so the remove-ads button hides as soon as the plugin flag is set.
        if (PluginsInitialization.isRemoveAds && removeAdsBtn.gameObject.activeSelf)
        {
            removeAdsBtn.gameObject.SetActive(false);
        }
    }
   
    public void BtnEvents(string name)
    {
        // Runs for every button name, including names that match no branch.
        AllGameIcons.instance.StopChangingIcons();
        if (name == "setting")
        {
            screen.SetActive(true);
            // Child 0 of screen is the settings panel and child 1 is the exit panel; Cross closes
            // whichever was opened.
            screen.transform.GetChild(0).gameObject.SetActive(true);

        }
        else if(name == "rate")
        {
            Application.OpenURL(ConsoliAds.Instance.RateUsURL());
        }
        else if (name == "moreapps")
        {
            Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
        }
        else if (name == "exit")
        {
            AllGameIcons.instance.ChangeRandomIcons();
            screen.SetActive(true);
            screen.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (name == "gameexit")
        {

            Debug.Log("Exit");
            Application.Quit();
        }
        else if (name == "play")
        {
            SceneManager.LoadScene(2);
        }
    }

    public void Cross(GameObject obj)
    {
        screen.SetActive(false);
        obj.SetActive(false);
    }

    public void SoundSet()
    {
        PlayerPrefs.SetInt("FirstCycle", 1);
        Debug.Log("Value " + SoundSlider.value);
        float sound = SoundSlider.value;
        SoundSource.volume = sound;
        PlayerPrefs.SetFloat("sound", sound);
    }

    public void MusicSet()
    {
        Debug.Log("Value " + MusicSlider.value);
        PlayerPrefs.SetInt("FirstCycle", 1);
        float music = MusicSlider.value;
        MusicSource.volume = music;
        PlayerPrefs.SetFloat("music", music);
    }
    public void GetMusicandSound()
    {
        // Unlike GameManager, the first-run branch also saves 1 for both keys, so scenes that only
        // read the saved keys get full volume.
        if (PlayerPrefs.GetInt("FirstCycle") == 0)
        {
            MusicSlider.value = 1;
            MusicSource.volume = 1;
            PlayerPrefs.SetFloat("music", 1);
            SoundSlider.value = 1;
            SoundSource.volume = 1;
            PlayerPrefs.SetFloat("sound", 1);
        }
        else
        {
            float music = PlayerPrefs.GetFloat("music");
            MusicSlider.value = music;
            MusicSource.volume = music;
            float sound = PlayerPrefs.GetFloat("sound");
            SoundSource.volume = sound;
            SoundSlider.value = sound;
        }
    }
    public void SteerValue(int num)
    {
        // Only saves the number; this class never reads it back.
        PlayerPrefs.SetInt("steer", num);
    }

}
