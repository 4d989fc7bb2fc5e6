/*
 * Pages through four trick panels, showing one at a time with back and next buttons, driven by the
 * dec_trick and inc_trick calls from tut_btnClick. Update redraws only when num differs from the
 * value seen on the last frame.
 */
using UnityEngine;

public class tutorial_script : MonoBehaviour {
	
	public GameObject Trick1;
	public GameObject Trick2;
	public GameObject Trick3;
	public GameObject Trick4;
	
	public GameObject next;
	public GameObject back;
 
	/// <summary>
	/// num is the page to show. oldnum starts at 0, so the first Update after Start sets num to 1
	/// and draws page 1.
	/// </summary>
	int num;
	int oldnum;
	
	// Use this for initialization
	void Start () {
		num =1;		
	}
	
	// Update is called once per frame
	void Update () {
		if(oldnum != num){
		 if(num == 1){
			Trick1.SetActive(true);
			Trick2.SetActive(false);
			Trick3.SetActive(false);
			Trick4.SetActive(false);
			back.SetActive(false);
			next.SetActive(true);}
		else if (num ==2){
			Trick1.SetActive(false);
			Trick2.SetActive(true);
			Trick3.SetActive(false);
			Trick4.SetActive(false);
			back.SetActive(true);
			next.SetActive(true);
		}
		
		else if (num == 3){
			Trick1.SetActive(false);
			Trick2.SetActive(false);
			Trick3.SetActive(true);
			Trick4.SetActive(false);
			back.SetActive(true);
			next.SetActive(true);

		}
		
		else if (num == 4){
			Trick1.SetActive(false);
			Trick2.SetActive(false);
			Trick3.SetActive(false);
			Trick4.SetActive(true);
			back.SetActive(true);
			next.SetActive(true);
		}
		
		else{ PlayerPrefs.SetInt("flowcontrol",4) ;
		      PlayerPrefs.SetInt("changed",1);
		}
		
		
		}
		
		oldnum  = num;
		
		
	}
	
	public void dec_trick(){
		num -= 1;
		
	}
	
	public void inc_trick(){
		num +=1 ;
	}
}
