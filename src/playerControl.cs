/*
 * Drives the player in the gameplay scene. Each tap picks a side of the screen, plays a jump sound
 * and starts a fresh arc. FixedUpdate then moves the player step by step along that arc:
 * diagonally, rising until the climb reaches y and falling after that. Collisions are sorted by
 * layer into coin pickups, player switches and deadly hits. A deadly hit runs gameOverM, which
 * saves the score to PlayerPrefs, and Update then waits three seconds before loading the scene
 * named by scene. Other scripts read state through getScore and isGameOver and set pause through
 * pauseGame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playerControl : MonoBehaviour
{
	//***************************************************public
	public float x;
	/// <summary>
	/// Height the player climbs after each tap before it starts to fall, in the same units as
	/// moveY.
	/// </summary>
	public float y;
	public float moveX;
	public float moveY;
	public GameObject jumpAudio;
	public GameObject coinAudio;
	public GameObject playerDie;
	public GameObject pauseAsset;
	public GameObject TAPAsset;
	public string scene;
	public GameObject switchPlayer;
	//***************************************************private
	private AudioSource jumpA;
	private AudioSource coinA;
	private AudioSource dieA;
	/// <summary>
	/// Height climbed since the last tap, compared to y to switch from rising to falling.
	/// </summary>
	private float y1;
	private float overTime;
	private bool clicked = false;
	private bool paused = false;
	private char jumpdir;
	private int score = 0;
	private bool gameOver;
	private Transform plyr;
    // Start is called before the first frame update
    void Start()
    {
        jumpA = jumpAudio.GetComponent<AudioSource>();
        coinA = coinAudio.GetComponent<AudioSource>();
        dieA = playerDie.GetComponent<AudioSource>();
    	plyr = this.gameObject.transform;
    }

    void FixedUpdate()
    {
    	if(clicked && !paused && !gameOver)
    	{
    		if(jumpdir.Equals('l'))
    		{

				// With y at 1 and moveY at 0.3, y1 goes 0, 0.3, 0.6, 0.9, so four rising steps
				// run; after that the player falls by moveY each step until the next tap.
				if(y1 < y){
					plyr.position = new Vector3(plyr.position.x-moveX, plyr.position.y+moveY, plyr.position.z);
					y1 += moveY;
				}
				else{
					plyr.position = new Vector3(plyr.position.x-moveX, plyr.position.y-moveY, plyr.position.z);
					
				}
			}
			else if(jumpdir.Equals('r'))
			{
				if(y1 < y)
				{
					plyr.position = new Vector3(plyr.position.x+moveX, plyr.position.y+moveY, plyr.position.z);
					y1 += moveY;
				}	
				else
				{
					plyr.position = new Vector3(plyr.position.x+moveX, plyr.position.y-moveY, plyr.position.z);
					
				}
			}
    	}
    }


    // Update is called once per frame
    void Update()
    {
    	// overTime is checked before it is increased, so the scene loads on the first frame after
    	// more than three seconds have built up.
    	if(gameOver)
		{
			if(overTime>3)
			{
				PlayerPrefs.SetInt("loadnumber",5);
		    	PlayerPrefs.SetInt("changed",1);
		    	SceneManager.LoadScene(scene);
			}
	    	overTime += Time.deltaTime;
		}
	
    	if(Input.GetMouseButtonDown(0)) //on touch and not slide
    	{
    		// Every tap, even in mid-arc, resets the climb so the player rises again.
    		resetXY();
    		if(!clicked)
    		{
    			clicked = true;
    			// The first tap starts movement and removes TAPAsset; later taps skip this.
    			Destroy(TAPAsset);
    		}
    		if(!paused)
    		{
    			jumpA.Play();
    		}
    		// Taps on the left half of the screen jump left, and all others jump right.
    		if(Input.mousePosition.x < Screen.width/2){
    			jumpdir = 'l';
    		}
    		else
    		{
    			jumpdir = 'r';
    		}
    		
    		

    	}


    }
    void resetXY()
    {
    	y1 = 0;
    }
    void OnCollisionEnter2D(Collision2D col)
    {
    	//score
    	if(col.gameObject.layer.Equals(11)) //player added with score
    	{
    		this.gameObject.GetComponent<copyObjects>().deleteStar();
    		Destroy(col.gameObject);//score oject
    		if(!paused)
    		{
    			coinA.Play();
    		}
    		score++;
    	}
    	//switcher
    	if(col.gameObject.layer.Equals(17))
    	{
    		this.gameObject.GetComponent<copyObjects>().deleteSwitcher();
    		Destroy(col.gameObject);
    		this.switchPlayer.GetComponent<switchPlayer>().scrollPlayers();
    	}
    	//collision
    	if(col.gameObject.layer.Equals(8)||col.gameObject.layer.Equals(15)||col.gameObject.layer.Equals(16)||col.gameObject.layer.Equals(9))//8 for border 9 for wall
    	{ 
    		gameOverM();
    	}

    }
    public  void gameOverM()
    {
    	dieA.Play();
    	PlayerPrefs.SetInt("SCORE",score);
    	gameOver = true;
    	// After death the player falls slowly under gravity and, as a trigger, passes through
    	// colliders instead of bouncing off them.
    	this.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.4f; 
		this.gameObject.GetComponent<CircleCollider2D>().isTrigger = true;
    }

    public int getScore()
    {
    	return score;
    }
    public void pauseGame(bool flag)
    {
    	// Unpausing hides pauseAsset; pausing does not show it here.
    	if(!flag)
    	{
    		pauseAsset.SetActive(false);
    	}
    	paused = flag;
    }
    public bool isGameOver()
    {
    	return gameOver;
    }
    
}
