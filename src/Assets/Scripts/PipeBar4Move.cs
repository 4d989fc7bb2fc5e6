/*
 * On every physics step while its x stays above -15, the object slides horizontally at moveSpeed
 * per second between minX and maxX, turning moveDir between 'l' and 'r' at each bound.
 */
using UnityEngine;

public class PipeBar4Move : MonoBehaviour
{
    public float moveSpeed;
    public float maxX;
    public float minX;
    public char moveDir;
    Transform obj;
    // Start is called before the first frame update
    void Start()
    {
        obj = this.gameObject.transform;
    }

    void FixedUpdate()
    {
        if (obj.position.x > -15)
        {
            if (moveDir == 'l')
                obj.position = new Vector3(obj.position.x - (moveSpeed * Time.deltaTime), obj.position.y, obj.position.z);
            else if (moveDir == 'r')
                obj.position = new Vector3(obj.position.x + (moveSpeed * Time.deltaTime), obj.position.y, obj.position.z);

            // Bounds are checked after the move, so the object can overshoot by one step before
            // turning; any other moveDir leaves it still until it lies at or below minX.
            if (obj.position.x <= minX)
                moveDir = 'r';
            else if (obj.position.x > maxX)
                moveDir = 'l';
        }
    }
}
