/*
 * Moves the object around a rectangle in the order left, down, right, up, at moveSpeed units per
 * second. The x limits are absolute, but the y limits are offsets from the container's y, so the
 * loop follows the container vertically.
 */
using UnityEngine;

public class rectCircleMove : MonoBehaviour
{
    public float minX;
    public float minY;
    public float maxX;
    public float maxY;
    public float moveSpeed;
    public char moveDir;
    public GameObject container;

    Transform obj;
    // Use this for initialization
    void Start()
    {
        obj = gameObject.transform;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // The object stays still while x is at or below -20.
        if (obj.position.x > -20f)
        {
            // A corner is turned only when its bound is passed while travelling toward it. The
            // object is first snapped onto the bound, so overshoot does not build up, and then the
            // next direction is taken.
            if (obj.position.x < minX && moveDir == 'l')
            {
                obj.position = new Vector3(minX, obj.position.y, obj.position.z);
                moveDir = 'd';
            }
            else if (obj.position.y < container.transform.position.y + minY && moveDir == 'd')
            {
                obj.position = new Vector3(obj.position.x, container.transform.position.y + minY, obj.position.z);
                moveDir = 'r';
            }
            else if (obj.position.x > maxX && moveDir == 'r')
            {
                obj.position = new Vector3(maxX, obj.position.y, obj.position.z);
                moveDir = 'u';
            }
            else if (obj.position.y > container.transform.position.y + maxY && moveDir == 'u')
            {
                obj.position = new Vector3(obj.position.x, container.transform.position.y + maxY, obj.position.z);
                moveDir = 'l';
            }
            // Any moveDir other than 'l', 'r', 'u' or 'd' leaves the object where it is.
            if (moveDir == 'l')
            {
                obj.position = new Vector3(obj.position.x - Time.deltaTime * moveSpeed, obj.position.y, obj.position.z);
            }
            else if (moveDir == 'r')
            {
                obj.position = new Vector3(obj.position.x + Time.deltaTime * moveSpeed, obj.position.y, obj.position.z);
            }
            else if (moveDir == 'u')
            {
                obj.position = new Vector3(obj.position.x, obj.position.y + Time.deltaTime * moveSpeed, obj.position.z);
            }
            else if (moveDir == 'd')
            {
                obj.position = new Vector3(obj.position.x, obj.position.y - Time.deltaTime * moveSpeed, obj.position.z);
            }
        }
    }
}
