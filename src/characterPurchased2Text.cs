using UnityEngine;
using UnityEngine.UI;

public class characterPurchased2Text : MonoBehaviour {

	public Text text;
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
		// A missing key reads as 0, so the label shows.
		if (player2purchased == 1) {
			text.enabled = false;
		}
		else{
			text.enabled = true;
		}
	}
}
