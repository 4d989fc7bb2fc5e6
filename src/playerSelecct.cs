using UnityEngine;
using UnityEngine.SceneManagement;


public class playerSelecct : MonoBehaviour
{
	public int playerNum;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Stores playerNum under currentplayer when this object is clicked.
    /// </summary>
    void OnMouseDown()
	{
		PlayerPrefs.SetInt("currentplayer",playerNum);
	    	
	}

	
}
