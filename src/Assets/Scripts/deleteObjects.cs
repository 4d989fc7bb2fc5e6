using UnityEngine;

public class deleteObjects : MonoBehaviour
{

    public GameObject player;
    GameObject obj;
    // Start is called before the first frame update
    void Start()
    {
        obj = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {

        // Objects at x -15 or less are never removed here.
        if (obj.transform.position.x > -15)
        {
            if (obj.transform.position.y < (player.transform.position.y - 10.0f))
            {
                // Layer 11 frees a star slot and layer 8 a bar slot in copyObjects. Other layers
                // free no slot.
                if (obj.layer.Equals(11)) { player.GetComponent<copyObjects>().deleteStar(); }
                else if (obj.layer.Equals(8)) { player.GetComponent<copyObjects>().deleteBar(); }
                Destroy(this.gameObject);
            }
        }
    }
}
