/*
 * A sprite works as a button: a press sets its scale to changeSX/changeSY, and once released
 * Update restores scalex/scaley. On release, the object's name handles the quit dialog; otherwise
 * scene decides which PlayerPrefs keys are written. flowControl reads those keys to pick the
 * active screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class button_click : MonoBehaviour
{
    public string scene;
    bool clicked;
    public GameObject quitAsset;
    public float scalex, scaley, changeSX, changeSY;
    public string mainScene;
    public string mainScene1;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The resting scale is rewritten every frame while not pressed, so any other scale set on
        // this object is overridden.
        if (!clicked)
            this.gameObject.transform.localScale = new Vector3(scalex, scaley, 1.0f);
    }
    void OnMouseDown()
    {
        this.gameObject.transform.localScale = new Vector3(changeSX, changeSY, 1.0f);
        this.clicked = true;
    }

    void OnMouseUp()
    {
        this.clicked = false;
        if (this.name.Equals("quit"))
            quitAsset.SetActive(true);
        else if (this.name.Equals("quitYes"))
            Application.Quit();
        else if (this.name.Equals("quitNo"))
            quitAsset.SetActive(false);
        else
        {
            if (scene.Equals("GAMEPLAY1"))
                PlayerPrefs.SetInt("flowcontrol", 4);
            else if (scene.Equals("tutorial"))
            {
                if (this.name.Equals("play_BUTTON"))
                {
                    // Only a second visit (HOWTO already 1) loads mainScene1 with loadnumber 4.
                    // LoadScene does not end this method, so the HOWTO and flowcontrol 3 writes
                    // below still run.
                    if (PlayerPrefs.GetInt("HOWTO") == 1) { PlayerPrefs.SetInt("loadnumber", 4); PlayerPrefs.SetInt("changed", 1); SceneManager.LoadScene(mainScene1); }
                }
                PlayerPrefs.SetInt("HOWTO", 1); PlayerPrefs.SetInt("flowcontrol", 3);
            }
            else if (scene.Equals("HOME") || scene.Equals("Home"))
            {
                PlayerPrefs.SetInt("loadnumber", 2);
                PlayerPrefs.SetInt("changed", 1);
                SceneManager.LoadScene(mainScene);
            }
            else if (scene.Equals("RETRY"))
            {
                PlayerPrefs.SetInt("loadnumber", 4);
                PlayerPrefs.SetInt("changed", 1);
                SceneManager.LoadScene(mainScene);
            }
            // Runs for every non-quit name, so flowControl re-reads flowcontrol on its next
            // Update.
            PlayerPrefs.SetInt("changed", 1);
        }
    }
}
