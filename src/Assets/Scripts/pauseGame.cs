using UnityEngine;

public class pauseGame : MonoBehaviour
{
    public GameObject bg, asset, player;
    bool paused;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Pausing is applied here, then the button disables itself, so it acts once until
        // re-enabled.
        if (paused)
        {
            asset.SetActive(true);
            // Sets the background alpha to 0.8 while paused.
            bg.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
            player.GetComponent<playerControl>().pauseGame(true);
            this.gameObject.SetActive(false);
        }
    }
    void OnMouseDown()
    {
        paused = true;
    }
    /// <summary>
    /// Only an interruption sets paused. Resuming with false leaves the game paused.
    /// </summary>
    void OnApplicationPause(bool pauseState)
    {
        //true if the game enters a state of  interruption--short or permanently
        if (pauseState)
            paused = true;
    }
    public void setGamePause(bool flag)
    {
        paused = flag;
    }
}
