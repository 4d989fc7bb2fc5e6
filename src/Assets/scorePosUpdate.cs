using UnityEngine;

public class scorePosUpdate : MonoBehaviour
{

    public GameObject scorePos;
    private Transform obj;

    // Use this for initialization
    void Start()
    {
        obj = gameObject.transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Follows scorePos in y only, every frame. The x and z values stay as placed.
        obj.position = new Vector3(obj.position.x, scorePos.transform.position.y, obj.position.z);
    }
}
