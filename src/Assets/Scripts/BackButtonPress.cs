/*
 * Each frame, an Escape key press quits the application when BACKscene is null or empty, and
 * otherwise loads the scene named by BACKscene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButtonPress : MonoBehaviour
{

    public string BACKscene;
    // Start is called before the first frame update
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (string.IsNullOrEmpty(BACKscene))
                Application.Quit();
            else
                SceneManager.LoadScene(BACKscene);
        }
    }
}
