/*
 * Keeps the camera's y at the highest point the player has reached. Once the player drops more
 * than 5 units below the camera, it calls gameOverM, at most once, and only if the game is not
 * already over.
 */
using UnityEngine;

public class followPlayer : MonoBehaviour
{
    public GameObject player;
    bool die;
    Transform cam;
    // Start is called before the first frame update
    void Start()
    {
        cam = this.gameObject.transform;

    }

    void FixedUpdate()
    {
        if (player.transform.position.y > (this.gameObject.transform.position.y))
            cam.position = new Vector3((this.gameObject.transform.position.x), (player.transform.position.y), (this.gameObject.transform.position.z));

        if ((player.transform.position.y < cam.position.y - 5) && !die && !(player.GetComponent<playerControl>().isGameOver()))
        {
            player.GetComponent<playerControl>().gameOverM();
            die = true;
        }

    }
}
