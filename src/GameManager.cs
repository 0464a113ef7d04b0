/*
 * Sets up the gameplay scene from static choices made in earlier menus: the vehicle index picks
 * which child of Vehicles becomes Player, ModeNum picks level play or free play, and levelselect
 * picks which level's objects are switched on. Start must run SetPlayer first, because audio setup
 * and the minimap target both read Player. The static index is kept for later calls that toggle
 * the current level's characters. Audio sliders write their values both to the live AudioSources
 * and to PlayerPrefs, and those saved keys are shared with the menu scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

    [Header("Variables")]
    public GameObject Player;
    public GameObject Vehicles;
    /// <summary>
    /// Static so the character methods below can use the level chosen in Start; it is read as an
    /// index into every Levels array.
    /// </summary>
    public static int index;
    public GameObject ParkingBar;
    /// <summary>
    /// Reset in Start but not read anywhere else in this class.
    /// </summary>
    private int count;
    public GameObject UIManager;
    public GameObject UIMiniMap;
    public Slider SoundSlider;
    public AudioSource SoundSource;
    public Slider MusicSlider;
    public AudioSource MusicSource;
    public GameObject[] FreeModeItemDisable;
    public GameObject FreeModeItem;

    [Header("Levels")]
    public Levels level;

    private void Start () {
        SetPlayer(VehicleSelection.VehicleNum);
        // This sets FirstCycle to 1 before GetMusicandSound runs, so that call takes its branch
        // that reads the saved values.
        if (PlayerPrefs.GetInt("FirstCycle") == 0)
        {
            PlayerPrefs.SetInt("FirstCycle", 1);
        }
        GetMusicandSound();
        // Any ModeNum other than 0 leads to free play.
        if(ModeSelection.ModeNum == 0 ){
            index = LevelSelection.levelselect;
            Debug.Log("Index value " + index);
            count = 0;
            Level_Active();
            ConsoliAds.Instance.HideBanner();
        }
        else
        {
            FreeMode();
        }
        // Runs in both modes, so in free play the target is set even though FreeMode has hidden
        // the minimap.
        UIMiniMap.transform.GetChild(0).GetComponent<bl_MiniMap>().m_Target = Player;
    }

    private void Update () {		
	}

    public void FreeMode()
    {
        // Free play always starts at StartPos's first child, whatever level index was chosen.
        Player.transform.position = level.StartPos.transform.GetChild(0).position;
        Player.transform.rotation = level.StartPos.transform.GetChild(0).rotation;
        // Turning off the Timer component stops its Update from running, so free play has no
        // countdown driven by it.
        UIManager.GetComponent<Timer>().enabled = false;
        UIMiniMap.SetActive(false);
        FreeModeItem.SetActive(true);
        for (int i = 0; i < FreeModeItemDisable.Length; i++)
        {
            FreeModeItemDisable[i].SetActive(false);
        }
    }

    public void SetPlayer(int num)
    {
        // Shows exactly one vehicle and hides the rest; for example num 2 with four children
        // activates child 2 and hides 0, 1 and 3. If num is out of range, every child is hidden
        // and Player keeps its previous reference.
        for (int i = 0; i < Vehicles.transform.childCount; i++)
        {
            if (i == num)
            {
                Vehicles.transform.GetChild(i).gameObject.SetActive(true);
                Player = Vehicles.transform.GetChild(i).gameObject;
            }
            else
            {
                Vehicles.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public void Level_Active()
    {
        // Building, Hurdles and Level are read as parallel arrays, so Hurdles and Building must be
        // at least as long as Level. With index 1, only slot 1 of each array stays active.
        for (int i= 0; i < level.Level.Length; i ++)
        {
            if (i == index)
            {
                level.Level[i].SetActive(true);
                level.Hurdles[i].SetActive(true);
                level.Building[i].SetActive(true);
            }
            else
            {
                level.Level[i].SetActive(false);
                level.Hurdles[i].SetActive(false);
                level.Building[i].SetActive(false);

            }
        }
        // StartPos needs one child per level, in level order, to serve as spawn points.
        Player.transform.position = level.StartPos.transform.GetChild(index).position;
        Player.transform.rotation = level.StartPos.transform.GetChild(index).rotation;
    }

    public void Respawn()
    {
        // Moves the vehicle to the current world position of its own first child; rotation is left
        // unchanged.
        Player.transform.position = Player.transform.GetChild(0).position;
    }

    public void ActivatingCharacters()
    {
        // Starts at 1, so child 0 of the building is never checked; every "Pick"-tagged child
        // needs both an Animator and a Walking component.
        for (int i = 1; i < level.Building[index].transform.childCount; i++)
        {
            if (level.Building[index].transform.GetChild(i).tag == "Pick")
            {
                level.Building[index].transform.GetChild(i).GetComponent<Animator>().enabled = true;
                level.Building[index].transform.GetChild(i).GetComponent<Walking>().enabled = true;
            }
        }
    }

    public void DeActivatingCharacters()
    {
        for (int i = 1; i < level.Building[index].transform.childCount; i++)
        {
            if (level.Building[index].transform.GetChild(i).tag == "Pick")
            {
                level.Building[index].transform.GetChild(i).GetComponent<Animator>().enabled = false;
                level.Building[index].transform.GetChild(i).GetComponent<Walking>().enabled = false;
                // The object is also deactivated, so a later ActivatingCharacters call only
                // re-enables its components and does not make it visible again.
                level.Building[index].transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public void VideoNotAviable()
    {
       
    }


    public void CrossBtn(GameObject obj)
    {
        // Expects obj to have at least seven children.
        obj.transform.GetChild(6).gameObject.SetActive(false);
    }

    public void SoundSet()
    {
        Debug.Log("Value " + SoundSlider.value);
        // Marks settings as saved so later scene loads read the stored values instead of using the
        // defaults of 1.
        PlayerPrefs.SetInt("FirstCycle", 1);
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
    /// <summary>
    /// On first run, every volume is set to 1 without saving. Otherwise the saved volumes are
    /// applied, and the Player's own AudioSource follows the music level. A missing key reads as 0.
    /// </summary>
    public void GetMusicandSound()
    {
        if(PlayerPrefs.GetInt("FirstCycle")==0)
        {
            MusicSlider.value = 1;
            MusicSource.volume = 1;
            Player.GetComponent<AudioSource>().volume = 1;
            SoundSlider.value = 1;
            SoundSource.volume = 1;
        }
        else
        {
            float music = PlayerPrefs.GetFloat("music");
            MusicSlider.value = music;
            MusicSource.volume = music;
            Player.GetComponent<AudioSource>().volume = music;
            float sound = PlayerPrefs.GetFloat("sound");
            SoundSlider.value = sound;
            SoundSource.volume = sound;
        }
    }
  
}

[System.Serializable]
public class Levels
{
    public GameObject[] Building;
    public GameObject[] Hurdles;
    public GameObject[] Level;
    public GameObject StartPos;
}
