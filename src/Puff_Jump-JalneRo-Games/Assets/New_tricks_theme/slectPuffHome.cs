/*
 * Keeps puff1 showing the sprite for the character saved under the "currentplayer" PlayerPrefs
 * key. Start applies the saved choice once. Update then compares the key with the cached value
 * every frame and reapplies only when they differ, so a change written elsewhere shows on the next
 * frame.
 */
using UnityEngine;

public class slectPuffHome : MonoBehaviour {
	
	public GameObject puff0;
	public GameObject puff1;
	public GameObject puff2;
	public GameObject puff3;
	public GameObject puff4;
	public GameObject puff5;
	public GameObject puff6;
	public GameObject puff7;
	public GameObject puff8;
	public GameObject puff9;
	public GameObject puff10;
		
	/// <summary>
	/// Last applied key value. The key reads as 0 when unset, and 0 matches no case in setPuffs.
	/// </summary>
	int currentPlayer;
		
	// Use this for initialization
	void Start () {
		currentPlayer =PlayerPrefs.GetInt ("currentplayer");
	    setPuffs();

	}
	
	// Update is called once per frame
	void Update () {
	    if(PlayerPrefs.GetInt ("currentplayer") != currentPlayer){
		currentPlayer =PlayerPrefs.GetInt ("currentplayer");
	    setPuffs();}
	}
	
	/// <summary>
	/// Copies only the sprite, not the scale. Choice 1 uses puff0 because puff1 is the target and
	/// its own sprite may already have been replaced. Values outside 1 to 10 leave puff1 as it is.
	/// </summary>
	void setPuffs(){
		
		
		if(currentPlayer == 1){
			
			puff1.GetComponent<SpriteRenderer>().sprite = puff0.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 2){
			
			puff1.GetComponent<SpriteRenderer>().sprite = puff2.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 3){
			
			puff1.GetComponent<SpriteRenderer>().sprite = puff3.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 4){
		
			puff1.GetComponent<SpriteRenderer>().sprite = puff4.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 5){
		
			puff1.GetComponent<SpriteRenderer>().sprite = puff5.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 6){
		
			puff1.GetComponent<SpriteRenderer>().sprite = puff6.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 7){
		
			puff1.GetComponent<SpriteRenderer>().sprite = puff7.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 8){
		
			puff1.GetComponent<SpriteRenderer>().sprite = puff8.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 9){
		
			puff1.GetComponent<SpriteRenderer>().sprite = puff9.GetComponent<SpriteRenderer>().sprite;
		}
		else if(currentPlayer == 10){
	
			puff1.GetComponent<SpriteRenderer>().sprite = puff10.GetComponent<SpriteRenderer>().sprite;
		}
	}
	
}
