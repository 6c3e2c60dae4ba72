/*
 * Spends saved coins to unlock level 3, keeping the unlock flag and coin balance in PlayerPrefs,
 * and re-reads the flag every frame so the button and lock image hide once it is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3CoinUnlock : MonoBehaviour
{
    public int level3Unlocked;
    private int level3cost = 3500;
    public int coins;
    public Button level3Button;
    public Image unlock3Image;

    void Awake()
    {
        level3Unlocked = PlayerPrefs.GetInt("level3Unlocked");
        coins = PlayerPrefs.GetInt("Coins");
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Re-read each frame so an unlock saved by the method below shows up on the next frame; a
        // missing key reads as 0, meaning locked.
        level3Unlocked = PlayerPrefs.GetInt("level3Unlocked");

        if (level3Unlocked == 1)
        {
            level3Button.enabled = false;
            unlock3Image.enabled = false;
        }
        else
        {
            level3Button.enabled = true;
            unlock3Image.enabled = true;
        }
    }

    public void unlockLevel3Coins()
    {
        level3Unlocked = PlayerPrefs.GetInt("level3Unlocked");
        coins = PlayerPrefs.GetInt("Coins");

        if (level3Unlocked == 1)
        {
            return;
        }
        else
        {
            // The check is strictly greater, so exactly 3500 coins fails, while 4000 coins leaves
            // 500.
            if (coins > level3cost)
            {
                level3Unlocked = 1;
                coins -= level3cost;
                // Both values are saved so that Update and later sessions see the purchase.
                PlayerPrefs.SetInt("level3Unlocked", level3Unlocked);
                PlayerPrefs.SetInt("Coins", coins);
            }
            else
            {
                return;
            }
        }
    }
}
