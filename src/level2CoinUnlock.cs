/*
 * Lets the player spend saved coins to unlock level 2. Update rereads the saved unlock flag every
 * frame and disables the button and lock image once it is set; unlockLevel2Coins rereads the flag
 * and coins before charging.
 */
using UnityEngine;
using UnityEngine.UI;

public class level2CoinUnlock : MonoBehaviour {

	public int level2Unlocked;
	public int coins;

	public Button level2Button;
	public Image unlock2Image;
	public Text unlock2Text;

	private int level2cost = 1500;


	void Awake(){
		level2Unlocked = PlayerPrefs.GetInt("level2Unlocked");
		coins = PlayerPrefs.GetInt("Coins");
	}

	void Start () {

	}

	void Update () {
		level2Unlocked = PlayerPrefs.GetInt("level2Unlocked");
		if (level2Unlocked == 1)
		{
			level2Button.enabled = false;
			unlock2Image.enabled = false;
		}
		else{
			level2Button.enabled = true;
			unlock2Image.enabled = true;
		}
	}

	public void unlockLevel2Coins()
	{
		level2Unlocked = PlayerPrefs.GetInt("level2Unlocked");
		coins = PlayerPrefs.GetInt("Coins");
		if (level2Unlocked == 1)
		{
			return;
		}
		
		// The check is strict: a balance of exactly 1500 is refused, while 1501 unlocks and leaves
		// 1 coin.
		if (coins > level2cost)
		{
			level2Unlocked = 1;
			coins -= level2cost;
			
			PlayerPrefs.SetInt ("level2Unlocked", level2Unlocked);
			PlayerPrefs.SetInt("Coins", coins);
		}
		else
		{
			return;
		}
		
	}

}
