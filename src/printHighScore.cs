/*
 * Draws the stored high score with one prefab per digit, up to four digits. Update reads HSCORE
 * every frame but rebuilds the digits only when it differs from the last value shown. It splits
 * that value into places and replaces the previous digit objects through iniScore.
 */
using UnityEngine;


public class printHighScore : MonoBehaviour
{
	public GameObject num0;
	public GameObject num1;
	public GameObject num2;
	public GameObject num3;
	public GameObject num4;
	public GameObject num5;
	public GameObject num6;
	public GameObject num7;
	public GameObject num8;
	public GameObject num9;
	public GameObject scorePos;
	private int score;
	/// <summary>
	/// Last value drawn; it starts at -1 so the first frame always draws.
	/// </summary>
	private int score1 = -1;
	private int d1,d2,d3,d4;//4 digits.
	int numdigit; 
	GameObject s1=null;
	GameObject s2=null;
	GameObject s3=null;
	GameObject s4=null;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    	score = PlayerPrefs.GetInt("HSCORE");
    	// Rebuilding only on a change avoids destroying and creating objects every frame.
    	if(score1 != score)
    	{
    		// score1 is set first because the digit split works on it and divides it down.
    		score1 = score;
    		if(score<10)
    		{
    			numdigit = 1;
    			d1 = score;
    		}
    		else if(score<100)
    		{
    			numdigit = 2;
    			d2 = score1%10;
    			score1 = score1/10;
    			d1 = score1;
    		}
    		else if(score<1000)
    		{
    			numdigit = 3;
    			d3 = score1%10;
    			score1 = score1/10;
    			d2 = score1%10;
    			score1 = score1/10;
    			d1 = score1;
    		}
    		else if(score<10000)
    		{
    			// For 2048: d4 is 8, 204 gives d3 as 4, 20 gives d2 as 0, and 2 gives d1 as 2.
    			// Values of 10000 and above match no branch, so numdigit and the digits keep their
    			// last values.
    			numdigit = 4;
    			d4 = score1%10;
    			score1 = score1/10;
    			d3 = score1%10;
    			score1 = score1/10;
    			d2 = score1%10;
    			score1 = score1/10;
    			d1 = score1;
    		}
    		// Digits sit 0.35 units apart, starting at scorePos with the leftmost digit; the slot
    		// for each place is destroyed and redrawn.
    		if(numdigit ==1)
    		{
    			Destroy(s1);
    			s1 = iniScore(d1,0);
    		}
    		else if(numdigit ==2)
    		{
    			Destroy(s1);
    			Destroy(s2);
    			s1 = iniScore(d1,0);
    			s2 = iniScore(d2,.35f);
    		}
    		else if(numdigit ==3)
    		{
    			Destroy(s1);
    			Destroy(s2);
    			Destroy(s3);
    			s1 = iniScore(d1,0);
    			s2 = iniScore(d2,.35f);
    			s3 = iniScore(d3,.7f);
    		}
    		else if(numdigit ==4)
    		{
    			Destroy(s1);
    			Destroy(s2);
    			Destroy(s3);
    			Destroy(s4);
    			s1 = iniScore(d1,0);
    			s2 = iniScore(d2,.35f);
    			s3 = iniScore(d3,.7f);
    			s4 = iniScore(d4,1.05f);
    		}
    		// Restores the full value after the split so the next frame's comparison sees it.
    		score1 = score;
    	}
    }
    /// <summary>
    /// Clones the prefab for digit n at scorePos plus x along the x axis, at this object's z and
    /// with no rotation; any n outside 0 to 9 gives null.
    /// </summary>
    GameObject iniScore(int n, float x)
    {
		
    	if(n==0)
    	{
    		return Instantiate (num0, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));

    	}
    	else if (n==1)
    	{
    		return Instantiate (num1, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	else if (n==2)
    	{
    		return Instantiate (num2, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	else if (n==3)
    	{
    		return Instantiate (num3, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	else if (n==4)
    	{
    		return Instantiate (num4, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	else if (n ==5)
    	{
    		return Instantiate (num5, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	else if (n == 6)
    	{
    		return Instantiate (num6, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	else if (n == 7)
    	{
    		return Instantiate (num7, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	else if (n == 8)
    	{
    		return Instantiate (num8, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	else if (n == 9)
    	{
    		return Instantiate (num9, new Vector3(this.scorePos.transform.position.x+x,this.scorePos.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
    	}
    	return null;
    }
}
