using UnityEngine;

public class AppLovinAdEventListener : MonoBehaviour {

	public AppLovinAdEventListener () {
	}
	
	/// <summary>
	/// Events arrive as strings and are matched by substring; an event matching none of them does
	/// nothing.
	/// </summary>
	void onAppLovinEventReceived(string ev)
	{
		if(ev.Contains("REWARDAPPROVEDINFO"))
		{
			// We have a reward to give
			int coins = PlayerPrefs.GetInt("Coins");
			// Each approved reward adds a fixed 50 to the saved balance.
			coins += 50;
			PlayerPrefs.SetInt("Coins", coins);
		}
		else if(ev.Contains("LOADEDREWARDED"))
		{
			// A rewarded video was successfully loaded
		}
		else if(ev.Contains("LOADREWARDEDFAILED"))
		{
			// A rewarded video failed to load 
		}
		else if(ev.Contains("HIDDENREWARDED"))
		{
			// A rewarded video was closed.  Preload the next rewarded video.
			AppLovin.LoadRewardedInterstitial();
		}
	}

}
