/*
 * Clicking this object unpauses both the pause controller and the player. In the following Update
 * it activates pause once more and clears clicked.
 */
using UnityEngine;

public class resumeClick : MonoBehaviour
{

    public GameObject player;
    public GameObject pause;
    bool clicked;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (clicked)
        {
            pause.SetActive(true);
            clicked = false;
        }
    }

    void OnMouseDown()
    {
        pause.SetActive(true);
        pause.GetComponent<pauseGame>().setGamePause(false);
        player.GetComponent<playerControl>().pauseGame(false);
        clicked = true;
    }
}
