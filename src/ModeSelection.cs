/*
 * Runs the mode selection menu. It shows the modes whose "mode" + i flag is saved as 1, stores the
 * picked mode in the static ModeNum that GameManager reads, and loads the scene for that mode. It
 * also opens and closes a panel whose child 1 is the rewarded-video offer, which ModeVideo closes
 * after a completed ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ModeSelection : MonoBehaviour
{
    public static int ModeNum;
    public GameObject[] Modes;
    public GameObject Screen;
    public AudioSource MusicSource;
    public AudioSource SoundSource;
    void Start()
    {
        Screen.SetActive(false);
        // Marks mode 0 as open on each visit to this menu.
        PlayerPrefs.SetInt("mode0", 1);
        ActivateModes();
        GetMusicandSound();
    }
    public void ActivateModes()
    {
        for(int i =0; i < Modes.Length; i++)
        {
            Debug.Log(PlayerPrefs.GetInt("mode" + i) + " Mode Selection");
            // Only open modes are changed: they are shown and their first child is hidden. Locked
            // modes keep their state from the scene.
            if (PlayerPrefs.GetInt("mode" + i) == 1)
            {
                Modes[i].SetActive(true);
                Modes[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
    }
    public void Back()
    {
        SceneManager.LoadScene(2);
    }
    public void next()
    {

    }
    public void Mode(int num)
    {
        ModeNum = num;

        // Mode 1 loads scene 5 directly, skipping scene 4; GameManager treats any ModeNum other
        // than 0 as free play.
        if (num == 1)
        {
            SceneManager.LoadScene(5);
        }
        else
        {
            SceneManager.LoadScene(4);
        }
    }
    public void VideoNotAviable()
    {
        Screen.SetActive(true);
    }
    public void CrossBtn(GameObject obj)
    {
        obj.SetActive(false);
    }
    public void GetMusicandSound()
    {
        // A missing key reads as 0, giving silent audio until a volume has been saved.
        float music = PlayerPrefs.GetFloat("music");
        MusicSource.volume = music;
        float sound = PlayerPrefs.GetFloat("sound");
        SoundSource.volume = sound;
    }

    public void activeRewardedPanel()
    {
        Screen.SetActive(true);
        Screen.transform.GetChild(1).gameObject.SetActive(true);
    }

    public void deActiveRewardPanel()
    {
        Screen.transform.GetChild(1).gameObject.SetActive(false);
        Screen.SetActive(false);
    }
}
