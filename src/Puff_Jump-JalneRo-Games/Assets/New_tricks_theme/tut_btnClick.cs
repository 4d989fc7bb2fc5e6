using UnityEngine;

public class tut_btnClick : MonoBehaviour {
	
	public GameObject cmra;
	
	// type 1 heegh type 2 iiged
	public int n;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	void OnMouseDown(){
		// Shrinks x and y by one on press. OnMouseUp adds the same amount back.
		gameObject.transform.localScale = new Vector3(transform.localScale.x - 1, transform.localScale.y - 1, transform.localScale.z);
	}
	void OnMouseUp(){
					gameObject.transform.localScale = new Vector3(transform.localScale.x + 1, transform.localScale.y + 1, transform.localScale.z);	
					// Any n other than 1 or 2 only restores the scale.
					if(n == 1){
						cmra.GetComponent<tutorial_script>().dec_trick();
					}				
					else if(n ==2){
						cmra.GetComponent<tutorial_script>().inc_trick();
					}
	}
}
