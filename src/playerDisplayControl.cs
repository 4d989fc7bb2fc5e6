/*
 * Shows or hides the nine player options p2 to p10 according to the saved coin total, with one
 * coin threshold per option.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class playerDisplayControl : MonoBehaviour
{
	public GameObject p2;
	public GameObject p3;
	public GameObject p4;
	public GameObject p5;
	public GameObject p6;
	public GameObject p7;
	public GameObject p8;
	public GameObject p9;
	public GameObject p10;
	public int gap;
	int n;
    // Start is called before the first frame update
    void Start()
    {
        // The inspector value is scaled by five, so with gap at 10 each threshold step is 50
        // coins.
        gap*=5;
        // Coins are read once, so a change made during the scene is not seen until it reloads.
        n = PlayerPrefs.GetInt("coins");
    }

    // Update is called once per frame
    void Update()
    {
    	// The test is strictly greater: with a step of 50, 120 coins show p2 and p3 but not p4,
    	// which needs more than 150.
    	if(n>gap)
        {
        	p2.SetActive(true);
        }
        else{
        	p2.SetActive(false);
        }
        if(n > gap*2)
        {
        	p3.SetActive(true);
        }
        else{
        	p3.SetActive(false);
        }
        if(n > gap*3)
        {
        	p4.SetActive(true);
        }
        else{
        	p4.SetActive(false);
        }
        if(n > gap*4)
        {
        	p5.SetActive(true);
        }
        else{
        	p5.SetActive(false);
        }
        if(n > gap*5)
        {
        	p6.SetActive(true);
        }
        else{
        	p6.SetActive(false);
        }
        if(n > gap*6)
        {
        	p7.SetActive(true);
        }
        else{
        	p7.SetActive(false);
        }
        if(n > gap*7)
        {
        	p8.SetActive(true);
        }
        else{
        	p8.SetActive(false);
        }
        if(n > gap*8)
        {
        	p9.SetActive(true);
        }
        else{
        	p9.SetActive(false);
        }
        if(n > gap*9)
        {
        	p10.SetActive(true);
        }
        else{
        	p10.SetActive(false);
        }
    }
}
