using UnityEngine;

public class DeleteOuterObj : MonoBehaviour
{

    public GameObject inner;
    public GameObject cmra;
    Transform obj;
    // Start is called before the first frame update
    void Start()
    {
        obj = this.gameObject.transform;

    }

    // Update is called once per frame
    void Update()
    {
        // Hides inner once this object is more than 10 units above the camera, and shows it again
        // otherwise.
        if ((obj.position.y - cmra.transform.position.y) > 10)
            inner.SetActive(false);
        else
            inner.SetActive(true);
    }
}
