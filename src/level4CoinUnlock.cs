/*
 * Lets the player spend saved coins to unlock level 4. Update polls the saved flag each frame to
 * disable the button and lock image once unlocked; unlockLevel4Coins rereads the flag and balance
 * so it charges against current values.
 */
using UnityEngine;
using UnityEngine.UI;

public class level4CoinUnlock : MonoBehaviour {
	
	public int level4Unlocked;
	public int coins;
	
	public Button level4Button;
	public Image unlock4Image;
	public Text unlock4Text;
	
	private int level4cost = 9000;
	
	
	void Awake(){
		level4Unlocked = PlayerPrefs.GetInt("level4Unlocked");
		coins = PlayerPrefs.GetInt("Coins");
	}
	
	void Start () {
		
	}
	
	void Update () {
		level4Unlocked = PlayerPrefs.GetInt("level4Unlocked");
		if (level4Unlocked == 1)
		{
			level4Button.enabled = false;
			unlock4Image.enabled = false;
		}
		else{
			level4Button.enabled = true;
			unlock4Image.enabled = true;
		}
	}
	
	public void unlockLevel4Coins()
	{
		level4Unlocked = PlayerPrefs.GetInt("level4Unlocked");
		coins = PlayerPrefs.GetInt("Coins");
		if (level4Unlocked == 1)
		{
			return;
		}
		
		// Strict comparison: exactly 9000 coins is not enough, while 9001 unlocks the level and
		// leaves 1 coin.
		if (coins > level4cost)
		{
			level4Unlocked = 1;
			coins -= level4cost;
			
			PlayerPrefs.SetInt ("level4Unlocked", level4Unlocked);
			PlayerPrefs.SetInt("Coins", coins);
		}
		else
		{
			return;
		}
		
	}
}
