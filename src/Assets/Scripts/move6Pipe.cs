/*
 * While its x is above -10, the pipe segment scrolls sideways at 2 units per second. Once it
 * passes an edge, it jumps 1.52 units from endBar on the side it is moving away from, so the
 * segments cycle past endBar.
 */
using UnityEngine;

public class move6Pipe : MonoBehaviour
{
    public char movedir;
    public GameObject endBar;
    Transform obj;
    // Start is called before the first frame update
    void Start()
    {
        obj = this.gameObject.transform;
    }

    void FixedUpdate()
    {
        if (obj.position.x > -10)
        {
            if (movedir == 'l')
            {
                // The jump replaces that step's move. The edges differ: -4.05 on the left and 4.60
                // on the right.
                if (obj.position.x < -4.05f)
                    obj.position = new Vector3(endBar.transform.position.x + 1.52f, obj.position.y, obj.position.z);
                else
                    obj.position = new Vector3(obj.position.x - Time.deltaTime * 2.0f, obj.position.y, obj.position.z);
            }
            else if (movedir == 'r')
            {
                if (obj.position.x > 4.60f)
                    obj.position = new Vector3(endBar.transform.position.x - 1.52f, obj.position.y, obj.position.z);
                else
                    obj.position = new Vector3(obj.position.x + Time.deltaTime * 2.0f, obj.position.y, obj.position.z);
            }
        }
    }
}
