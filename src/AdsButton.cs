/*
 * Shows an on/off sprite for the ad setting stored in PlayerPrefs under "adControl", re-reading it
 * every frame. ChangeAds only moves it from 0 to 1, saving it and updating the sprite at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsButton : MonoBehaviour
{

    public int adControl;
    public Image adImage;
    public Sprite On;
    public Sprite Off;
    void Awake()
    {
        adControl = PlayerPrefs.GetInt("adControl");
    }
    void Start()
    {

    }
    void Update()
    {
        // Values other than 0 or 1 leave the sprite as it is.
        adControl = PlayerPrefs.GetInt("adControl");
        if (adControl == 1)
        {
            adImage.sprite = Off;
        }
        else if (adControl == 0)
        {
            adImage.sprite = On;
        }
    }
    public void ChangeAds()
    {
        if (adControl == 0)
        {
            adControl = 1;
            PlayerPrefs.SetInt("adControl", adControl);
            adImage.sprite = Off;
        }
        else if (adControl == 1)
        {
            return;
        }
    }
}
