/*
 * Slides a container sideways until its x reaches the stop for the selected player, whose number
 * from 1 to 10 comes from the PlayerPrefs key "currentplayer". Start and Update keep currentPlayer
 * in step with that key. Whenever it changes, getMoveDir compares the container's x with the
 * matching pNpos to pick a direction, and changed is raised. While changed is set, each Update
 * moves the container speed units that way, clamps it at the stop if it overshoots, and clears
 * changed once x equals the stop. The slide therefore runs over several frames and then idles.
 */
using UnityEngine;

public class scrollControl : MonoBehaviour
{
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject p5;
    public GameObject p6;
    public GameObject p7;
    public GameObject p8;
    public GameObject p9;
    public GameObject p10;
    /// <summary>
    /// The object that is moved; only its x changes here, while y and z are written back unchanged.
    /// </summary>
    public GameObject container;
    /// <summary>
    /// Distance moved per Update call, not scaled by Time.deltaTime, so a slide takes a fixed
    /// number of frames: with speed 0.5, a gap of 3 units takes 6 frames.
    /// </summary>
    public float speed;
    /// <summary>
    /// Target x of the container for players 1 to 10, compared against its world position.
    /// </summary>
    public float p1pos;
    public float p2pos;
    public float p3pos;
    public float p4pos;
    public float p5pos;
    public float p6pos;
    public float p7pos;
    public float p8pos;
    public float p9pos;
    public float p10pos;
    /// <summary>
    /// 'l' moves the container toward lower x and any other value moves it toward higher x;
    /// getMoveDir sets it before each slide.
    /// </summary>
    private char moveDir = 'r';
    /// <summary>
    /// Selected player number; only 1 to 10 match a branch, and any other value moves nothing.
    /// </summary>
    private int currentPlayer;
    /// <summary>
    /// True while a slide is in progress; Update moves the container only while it is set.
    /// </summary>
    bool changed;

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 when the key has never been saved.
        currentPlayer = PlayerPrefs.GetInt("currentplayer");
        // Zero or negative values fall back to player 1, so with no saved selection the container
        // slides to p1pos.
        if (currentPlayer <= 0)
        {
            currentPlayer = 1;
        }
        // The direction must be known before the first step, because Update only steps and clamps
        // and never decides the side itself.
        getMoveDir();
        // Raising changed at start makes the container slide from its scene position to the
        // current player's stop during the first frames.
        changed = true;
    }

    /// <summary>
    /// Picks the side of the stop for currentPlayer: if x is below the stop the container must go
    /// right, otherwise left. It is public so it can be called after currentPlayer changes; numbers
    /// outside 1 to 10 leave moveDir as it was.
    /// </summary>
    public void getMoveDir()
    {
        if (currentPlayer == 1)
        {
            // For example, x = -2 with p1pos = 3 gives 'r'.
            if (container.transform.position.x < p1pos)
            {
                moveDir = 'r';
            }
            else
            {
                // An x equal to the stop also gives 'l'; the clamp in Update then puts the
                // container straight back on the stop, so nothing visibly moves.
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 2)
        {
            if (container.transform.position.x < p2pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 3)
        {
            // The branches differ only in which stop they read, and the stop chosen here must
            // match the one Update uses for the same player.
            if (container.transform.position.x < p3pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 4)
        {
            if (container.transform.position.x < p4pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 5)
        {
            if (container.transform.position.x < p5pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 6)
        {
            if (container.transform.position.x < p6pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 7)
        {
            if (container.transform.position.x < p7pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 8)
        {
            if (container.transform.position.x < p8pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 9)
        {
            if (container.transform.position.x < p9pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
        else if (currentPlayer == 10)
        {
            // Player 10 is the last value with a branch.
            if (container.transform.position.x < p10pos)
            {
                moveDir = 'r';
            }
            else
            {
                moveDir = 'l';
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        // PlayerPrefs is polled every frame, so a selection saved elsewhere starts a slide; values
        // of 0 or below are ignored and the current player is kept.
        if (PlayerPrefs.GetInt("currentplayer") > 0 && currentPlayer != PlayerPrefs.GetInt("currentplayer"))
        {
            // Raising changed restarts the slide even partway through an earlier one, and
            // getMoveDir recomputes the direction from the current x.
            changed = true;
            currentPlayer = PlayerPrefs.GetInt("currentplayer");
            getMoveDir();
        }
        if (changed)
        { 
            if (currentPlayer == 1)
            {
                if (moveDir == 'l')
                {
                    // Step left by speed; for example, x = 0, p1pos = -5 and speed = 2 give 0, -2,
                    // -4 and then -6, which the next check clamps to -5.
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    // This clamp keeps the container from ever moving past the stop.
                    if (container.transform.position.x < p1pos)
                    {
                        container.transform.position = new Vector3(p1pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    // Moving right mirrors the left case: x = 1, p1pos = 2 and speed = 0.75 give
                    // 1.75, then 2.5, which is clamped to 2.
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p1pos)
                    {
                        container.transform.position = new Vector3(p1pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                // The clamp writes the stop value itself, which lets this exact float comparison
                // succeed; a step that lands precisely on the stop also ends the slide.
                if (container.transform.position.x == p1pos)
                {
                    // Clearing changed stops all movement until the selection changes again.
                    changed = false;
                }
            }
            else if (currentPlayer == 2)
            {
                if (moveDir == 'l')
                {
                    // Same step, clamp and stop test as player 1, checked against p2pos.
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p2pos)
                    {
                        container.transform.position = new Vector3(p2pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p2pos)
                    {
                        container.transform.position = new Vector3(p2pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                if (container.transform.position.x == p2pos)
                {
                    changed = false;
                }
            }
            else if (currentPlayer == 3)
            {
                if (moveDir == 'l')
                {
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p3pos)
                    {
                        container.transform.position = new Vector3(p3pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p3pos)
                    {
                        container.transform.position = new Vector3(p3pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                // Player 3's stop test; until it passes, the same step repeats every frame.
                if (container.transform.position.x == p3pos)
                {
                    changed = false;
                }
            }
            else if (currentPlayer == 4)
            {
                if (moveDir == 'l')
                {
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p4pos)
                    {
                        container.transform.position = new Vector3(p4pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p4pos)
                    {
                        container.transform.position = new Vector3(p4pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                if (container.transform.position.x == p4pos)
                {
                    changed = false;
                }
            }
            else if (currentPlayer == 5)
            {
                // Player 5's slide; if speed is 0 the container never reaches the stop and changed
                // stays set.
                if (moveDir == 'l')
                {
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p5pos)
                    {
                        container.transform.position = new Vector3(p5pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p5pos)
                    {
                        container.transform.position = new Vector3(p5pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                if (container.transform.position.x == p5pos)
                {
                    changed = false;
                }
            }
            else if (currentPlayer == 6)
            {
                if (moveDir == 'l')
                {
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p6pos)
                    {
                        container.transform.position = new Vector3(p6pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p6pos)
                    {
                        container.transform.position = new Vector3(p6pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                if (container.transform.position.x == p6pos)
                {
                    changed = false;
                }
            }
            else if (currentPlayer == 7)
            {
                if (moveDir == 'l')
                {
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p7pos)
                    {
                        container.transform.position = new Vector3(p7pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p7pos)
                    {
                        container.transform.position = new Vector3(p7pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                // Player 7's stop test, identical in form to the others.
                if (container.transform.position.x == p7pos)
                {
                    changed = false;
                }
            }
            else if (currentPlayer == 8)
            {
                if (moveDir == 'l')
                {
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p8pos)
                    {
                        container.transform.position = new Vector3(p8pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p8pos)
                    {
                        container.transform.position = new Vector3(p8pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                if (container.transform.position.x == p8pos)
                {
                    changed = false;
                }
            }
            else if (currentPlayer == 9)
            {
                if (moveDir == 'l')
                {
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p9pos)
                    {
                        container.transform.position = new Vector3(p9pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p9pos)
                    {
                        container.transform.position = new Vector3(p9pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                if (container.transform.position.x == p9pos)
                {
                    changed = false;
                }
            }
            else if (currentPlayer == 10)
            {
                // The last branch; a currentPlayer above 10 matches none of them, so changed stays
                // set while nothing moves.
                if (moveDir == 'l')
                {
                    container.transform.position = new Vector3(container.transform.position.x - speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x < p10pos)
                    {
                        container.transform.position = new Vector3(p10pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                else
                {
                    container.transform.position = new Vector3(container.transform.position.x + speed, container.transform.position.y, container.transform.position.z);
                    if (container.transform.position.x > p10pos)
                    {
                        container.transform.position = new Vector3(p10pos, container.transform.position.y, container.transform.position.z);
                    }
                }
                if (container.transform.position.x == p10pos)
                {
                    changed = false;
                }
            }
        }
    }
}
