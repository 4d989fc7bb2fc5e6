/*
 * Shows a random character look on player1 and its puff object playerpuff1, drawn from a pool of
 * up to ten looks that grows with the saved coin count. Start scales the Inspector value gap by 20
 * once. scrollPlayers, called from outside, then reads the "coins" PlayerPrefs key, picks a
 * number, and copies the sprite and local scale of the matching template pair onto player1 and
 * playerpuff1. The templates are only read, so later calls can pick any unlocked look again.
 */
using UnityEngine;

public class switchPlayer : MonoBehaviour {
		
	/// <summary>
	/// Templates for choices 2 to 10. player1 is the display target itself, so player1c keeps the
	/// look for choice 1.
	/// </summary>
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	public GameObject player5;
	public GameObject player6;
	public GameObject player7;
	public GameObject player8;
	public GameObject player9;
	public GameObject player10; 
	public GameObject player1c;
	
	
		
	/// <summary>
	/// Puff templates, paired by number with the bodies above. playerpuff1 is the display target,
	/// and playerpuff1c holds the puff for choice 1.
	/// </summary>
	public GameObject playerpuff1;
	public GameObject playerpuff2;
	public GameObject playerpuff3;
	public GameObject playerpuff4;
	public GameObject playerpuff5;
	public GameObject playerpuff6;
	public GameObject playerpuff7;
	public GameObject playerpuff8;
	public GameObject playerpuff9;
	public GameObject playerpuff10;
	public GameObject playerpuff1c;
	
	
	/// <summary>
	/// Coins needed per unlocked look once Start has multiplied it by 20. An Inspector value of 5
	/// means every 100 coins unlocks one more look.
	/// </summary>
	public int gap;
	
	int n;
	
	int n1;

	// Use this for initialization
	void Start () {
	   // Runs once per instance. A scrollPlayers call before Start would divide by the unscaled
	   // value and so unlock a different number of looks.
	   gap *= 20;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void scrollPlayers(){
		
		// Integer division floors the coin count. With gap 100 and 350 coins, Min(10, 3) gives
		// Range(1, 4), so n is 1, 2 or 3 because the upper bound is exclusive. Below gap coins it
		// becomes Range(1, 1), which returns 1. The cap of 10 applies from 1000 coins on.
		n = Random.Range(1, 1 + System.Math.Min(10, (PlayerPrefs.GetInt("coins"))/(gap)));
		
		if(n == 1){
			
			// Choice 1 copies from player1c rather than player1, which brings back the base look
			// after an earlier pick overwrote player1.
			player1.GetComponent<SpriteRenderer>().sprite = player1c.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player1c.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff1c.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff1c.transform.localScale;

		}
		else if(n == 2){
			
			player1.GetComponent<SpriteRenderer>().sprite = player2.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player2.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff2.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff2.transform.localScale;
		}
		else if(n == 3){
			
			player1.GetComponent<SpriteRenderer>().sprite = player3.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player3.transform.localScale;
		
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff3.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff3.transform.localScale;
		}
		else if(n ==4){
			
			player1.GetComponent<SpriteRenderer>().sprite = player4.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player4.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff4.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff4.transform.localScale;
		}
		else if(n ==5){
			
			player1.GetComponent<SpriteRenderer>().sprite = player5.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player5.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff5.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff5.transform.localScale;
		}
		else if(n ==6){
			
			player1.GetComponent<SpriteRenderer>().sprite = player6.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player6.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff6.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff6.transform.localScale;
		}
		else if(n ==7){
			
			player1.GetComponent<SpriteRenderer>().sprite = player7.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player7.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff7.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff7.transform.localScale;
		}
		else if(n ==8){
			
			player1.GetComponent<SpriteRenderer>().sprite = player8.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player8.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff8.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff8.transform.localScale;
		}
		else if(n ==9){
			
			player1.GetComponent<SpriteRenderer>().sprite = player9.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player9.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff9.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff9.transform.localScale;
		}
		else if(n ==10){
			
			player1.GetComponent<SpriteRenderer>().sprite = player10.GetComponent<SpriteRenderer>().sprite;
			player1.transform.localScale = player10.transform.localScale;
			
			playerpuff1.GetComponent<SpriteRenderer>().sprite = playerpuff10.GetComponent<SpriteRenderer>().sprite;
			playerpuff1.transform.localScale = playerpuff10.transform.localScale;
		}

		
		
	}
	
}
