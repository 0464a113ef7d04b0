/*
 * Runs a vehicle shop screen in which one vehicle at a time spins on a rotating base, and
 * ownership and cash are stored in PlayerPrefs. Every button handler shares the count index.
 * VehicleActivate redraws the price, buy and select controls from count, and Select stores count
 * in VehicleNum before loading another scene.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;


public class VehicleSelection : MonoBehaviour {

	public GameObject rewardCanvas;
    public GameObject VehicleCanvas;	
	public GameObject VehiclePanel;
	public GameObject VideonotAviableScreen;
	public GameObject Carbase;
	public GameObject[] Vehicles;
	public GameObject[] Bottom;
	public GameObject SelectBtn;

    int speed;
    int count;
	public int[] prices;
	public GameObject Price;
    public GameObject[] OwnedandBuy;
	public Text CashVal;
	/// <summary>
	/// Static, so the chosen index outlives the scene load in Select.
	/// </summary>
	public static int VehicleNum;
	public AudioSource MusicSource,SoundSource;
	void Awake()
	{
		// Marks vehicle 0 owned on every load, so the first vehicle can always be selected.
		PlayerPrefs.SetInt("Vehicle0",1);
	}
    // Use this for initialization
    void Start () {
		isReward (false);

        speed = 30;
        count = 0;

		VehicleActivate();
		Bottombtn();

		GetMusicandSound();
		CashVal.text = PlayerPrefs.GetInt ("TotalCash").ToString();

    }

    // Update is called once per frame
    void Update () {
        Carbase.transform.Rotate(Vector3.back * Time.deltaTime * speed);
		// The base turns about its z axis and the shown vehicle about its y axis, both at speed
		// degrees per second.
		Vehicles [count].transform.Rotate (Vector3.up * Time.deltaTime * speed);
    }
	void Bottombtn()
	{
		for (int i=0; i < Vehicles.Length; i++) {
			if (PlayerPrefs.GetInt ("Vehicle" + i) == 1) {
				// Hides the second child of each owned vehicle's bottom button.
				Bottom [i].transform.GetChild (1).gameObject.SetActive (false);
			}
		}
	}
	/// <summary>
	/// Activates only Vehicles[num]. A vehicle counts as owned when its key Vehicle plus index
	/// holds 1: owned shows the select button, otherwise prices[num] is shown as the price.
	/// </summary>
	void VehicleActivate(int num=0)
	{
		for (int i=0; i < Vehicles.Length; i++) {

			if (i == num) {
				Vehicles [i].SetActive (true);
                if (PlayerPrefs.GetInt("Vehicle" + i) == 1)
				{
					Price.SetActive (false);
					OwnedandBuy [0].SetActive (true);
					OwnedandBuy [1].SetActive (false);
					Bottom [i].transform.GetChild (1).gameObject.SetActive (false);
					SelectBtn.SetActive (true);
				
				} 
				else
				{
					Price.SetActive (true);
					OwnedandBuy [0].SetActive (false);
					OwnedandBuy [1].SetActive (true);
					Price.transform.GetChild (0).GetComponent<Text>().text = prices[i].ToString();
					SelectBtn.SetActive (false);
				}
			} 

			else 
			{
				Vehicles [i].SetActive (false);
			}

		}
	}
    public void Right()
    {
        // Wraps at 2, so pressing Right cycles count through 0, 1, 2, 0, and Left goes the other
        // way.
        if (count==2)
        {
            count = 0;
			 
        }
        else
        {
            count++;
        }
        VehicleActivate(count);
    }
    public void Left()
    {
        if(count == 0)
        {
            count = 2;
        }
        else
        {
            count--;
        }
		VehicleActivate (count);

    }
	public void BuyBtn()
	{		
		
		// With 5000 cash and a price of 3000, the vehicle is marked owned and 2000 is stored and
		// shown; with too little cash nothing changes.
		if (PlayerPrefs.GetInt ("TotalCash")>=prices[count]) {

			PlayerPrefs.SetInt ("Vehicle" + count,1);
			OwnedandBuy [0].SetActive (true);
			OwnedandBuy [1].SetActive (false);
			Price.SetActive (false);
			SelectBtn.SetActive (true);

			Bottom[count].transform.GetChild (1).gameObject.SetActive (false);
			PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash")-prices[count]);
			CashVal.text = PlayerPrefs.GetInt ("TotalCash").ToString();
		}

	}
	public void VideoNotAviable()
	{
         VehiclePanel.SetActive(false);
		 VideonotAviableScreen.SetActive (true);
	}
	public void CrossBtn(GameObject obj)
	{
         VehiclePanel.SetActive(true);
		 obj.SetActive (false);
	}
	public void Select()
	{	
		VehicleNum = count;
		SceneManager.LoadScene (3);
	}

	public void BottomBtn(int num)
    {
		// Jumps straight to vehicle num, and Right and Left then step on from it.
		count = num;
		VehicleActivate (count);

    }
    public void back()
    {
		SceneManager.LoadScene (1);
    }

	public void GetMusicandSound()
	{
		// While FirstCycle is 0 both sources play at full volume; otherwise the stored music and
		// sound levels are used.
		if (PlayerPrefs.GetInt ("FirstCycle") == 0) {
			MusicSource.volume = 1;
			SoundSource.volume=1;
		} else {
			float music= PlayerPrefs.GetFloat ("music");
			MusicSource.volume = music;
			float sound= PlayerPrefs.GetFloat ("sound");
			SoundSource.volume=sound;

		}
	}
	/// <summary>
	/// Shows exactly one of the reward canvas and the vehicle canvas.
	/// </summary>
	public void isReward(bool val){
		rewardCanvas.SetActive (val);
        VehicleCanvas.SetActive(!val);
	}
	public void showRewardPanel(){
		isReward (true);
	}
}
