using UnityEngine;
using UnityEngine.UI;

public class characterPurchased : MonoBehaviour {

	public Image coin;
	private int player2purchased;



	/// <summary>
	/// Read once per scene load, so a purchase made while this scene runs takes effect only after a
	/// reload.
	/// </summary>
	void Awake(){
		player2purchased = PlayerPrefs.GetInt("player2Purchased");
	}


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// A missing key reads as 0, so the coin badge shows.
		if (player2purchased == 1) {
			coin.enabled = false;
		}
		else{
			coin.enabled = true;
		}
	}
}
