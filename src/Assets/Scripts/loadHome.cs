/*
 * Counts loadTime down each frame; once it is negative, the object acts on every frame after that,
 * based on its name. The object named "loaderCamera" loads one of thirty numbered scenes, chosen
 * by the screen's width-to-height ratio read once in Start. Any other object asks flowControl for
 * the home screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadHome : MonoBehaviour
{
    public string homeScreen;
    public float loadTime;
    double ratio;
    // Start is called before the first frame update
    void Start()
    {
        // The cast to double avoids integer division, which would give 0 on any portrait screen;
        // e.g. 1080 by 1920 gives 0.5625.
        ratio = (double)Screen.width / Screen.height;
    }

    // Update is called once per frame
    void Update()
    {
        // loadTime is used up in place and stays negative once expired, so the branch below
        // repeats each frame.
        loadTime -= Time.deltaTime;
        if (loadTime < 0)
        {
            if (this.name.Equals("loaderCamera"))
            {
                Debug.Log(ratio);
                // The bands are mostly 0.03 wide, e.g. 0.5625 is above 0.56 and at most 0.59, so
                // the third scene loads. The bands from 0.77 to 1 and from 1 to 1.23 are wider.
                // Every ratio up to 0.53 shares the first scene, and every ratio above 1.77 the
                // last.
                if (ratio <= 0.53f)
                    SceneManager.LoadScene("OroJump 1");
                else if (ratio > 0.53f && ratio <= 0.56f)
                    SceneManager.LoadScene("OroJump 2");
                else if (ratio > 0.56f && ratio <= 0.59f)
                    SceneManager.LoadScene("OroJump 3");
                else if (ratio > 0.59f && ratio <= 0.62f)
                    SceneManager.LoadScene("OroJump 4");
                else if (ratio > 0.62f && ratio <= 0.65f)
                    SceneManager.LoadScene("OroJump 5");
                else if (ratio > 0.65f && ratio <= 0.68f)
                    SceneManager.LoadScene("OroJump 6");
                else if (ratio > 0.68f && ratio <= 0.71f)
                    SceneManager.LoadScene("OroJump 7");
                else if (ratio > 0.71f && ratio <= 0.74f)
                    SceneManager.LoadScene("OroJump 8");
                else if (ratio > 0.74f && ratio <= 0.77f)
                    SceneManager.LoadScene("OroJump 9");
                else if (ratio > 0.77f && ratio <= 1f)
                    SceneManager.LoadScene("OroJump 10");
                else if (ratio > 1f && ratio <= 1.23f)
                    SceneManager.LoadScene("OroJump 11");
                else if (ratio > 1.23f && ratio <= 1.26f)
                    SceneManager.LoadScene("OroJump 12");
                else if (ratio > 1.26f && ratio <= 1.29f)
                    SceneManager.LoadScene("OroJump 13");
                else if (ratio > 1.29f && ratio <= 1.32f)
                    SceneManager.LoadScene("OroJump 14");
                else if (ratio > 1.32f && ratio <= 1.35f)
                    SceneManager.LoadScene("OroJump 15");
                else if (ratio > 1.35f && ratio <= 1.38f)
                    SceneManager.LoadScene("OroJump 16");
                else if (ratio > 1.38f && ratio <= 1.41f)
                    SceneManager.LoadScene("OroJump 17");
                else if (ratio > 1.41f && ratio <= 1.44f)
                    SceneManager.LoadScene("OroJump 18");
                else if (ratio > 1.44f && ratio <= 1.47f)
                    SceneManager.LoadScene("OroJump 19");
                else if (ratio > 1.47f && ratio <= 1.5f)
                    SceneManager.LoadScene("OroJump 20");
                else if (ratio > 1.5f && ratio <= 1.53f)
                    SceneManager.LoadScene("OroJump 21");
                else if (ratio > 1.53f && ratio <= 1.56f)
                    SceneManager.LoadScene("OroJump 22");
                else if (ratio > 1.56f && ratio <= 1.59f)
                    SceneManager.LoadScene("OroJump 23");
                else if (ratio > 1.59f && ratio <= 1.62f)
                    SceneManager.LoadScene("OroJump 24");
                else if (ratio > 1.62f && ratio <= 1.65f)
                    SceneManager.LoadScene("OroJump 25");
                else if (ratio > 1.65f && ratio <= 1.68f)
                    SceneManager.LoadScene("OroJump 26");
                else if (ratio > 1.68f && ratio <= 1.71f)
                    SceneManager.LoadScene("OroJump 27");
                else if (ratio > 1.71f && ratio <= 1.74f)
                    SceneManager.LoadScene("OroJump 28");
                else if (ratio > 1.74f && ratio <= 1.77f)
                    SceneManager.LoadScene("OroJump 29");
                else if (ratio > 1.77f)
                    SceneManager.LoadScene("OroJump 30");

            }
            else
            {
                // flowcontrol 2 selects the home root, and changed 1 makes flowControl apply it on
                // its next Update.
                PlayerPrefs.SetInt("flowcontrol", 2);
                PlayerPrefs.SetInt("changed", 1);
            }
        }

    }


}
