/*
 * Switches between five screen roots by polling PlayerPrefs. Start sets "flowcontrol" from a
 * one-shot "loadnumber" left by the previous scene, or to 1 when none was left, and raises
 * "changed". Update acts only while "changed" is 1: it sets it to 2 and activates just the root
 * numbered by flowcontrol. Other scripts request a screen by writing flowcontrol, then setting
 * changed to 1.
 */
using UnityEngine;

public class flowControl : MonoBehaviour
{

    public GameObject splash, home, tutorial, gameplay, gameover;
    static string outputMessage = string.Empty;
    int n, n1;
    private bool loading = false;


    private float deltaTime = 0.0f;
    // Start is called before the first frame update
    void Start()
    {
        n1 = PlayerPrefs.GetInt("loadnumber");
        // GetInt returns 0 for a missing key, so a fresh start shows the splash. loadnumber is
        // reset to 0 after use, so a later load without a new value starts at splash again.
        if (n1 <= 0)
        {
            PlayerPrefs.SetInt("flowcontrol", 1);
        }
        else
        {
            PlayerPrefs.SetInt("flowcontrol", n1);
            PlayerPrefs.SetInt("loadnumber", 0);
        }
        PlayerPrefs.SetInt("changed", 1);

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("changed") == 1)
        {
            PlayerPrefs.SetInt("changed", 2);

            n = PlayerPrefs.GetInt("flowcontrol");
            // A value outside 1 to 5 leaves every root as it was.
            if (n == 1)
            {
                splash.SetActive(true);
                home.SetActive(false);
                tutorial.SetActive(false);
                gameplay.SetActive(false);
                gameover.SetActive(false);
            }
            else if (n == 2)
            {
                splash.SetActive(false);
                home.SetActive(true);
                tutorial.SetActive(false);
                gameplay.SetActive(false);
                gameover.SetActive(false);
            }
            else if (n == 3)
            {
                splash.SetActive(false);
                home.SetActive(false);
                tutorial.SetActive(true);
                gameplay.SetActive(false);
                gameover.SetActive(false);
            }
            else if (n == 4)
            {
                splash.SetActive(false);
                home.SetActive(false);
                tutorial.SetActive(false);
                gameplay.SetActive(true);
                gameover.SetActive(false);
            }

            else if (n == 5)
            {
                splash.SetActive(false);
                home.SetActive(false);
                tutorial.SetActive(false);
                gameplay.SetActive(false);
                gameover.SetActive(true);
            }
        }
    }
}
