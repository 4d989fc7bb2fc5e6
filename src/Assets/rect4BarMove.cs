/*
 * Slides the object back and forth along x between minX and maxX, at a different speed each way. A
 * bar with barLoc 'l' moves left at minMoveSpeed and right at maxMoveSpeed, and a bar with 'r'
 * does the reverse.
 */
using UnityEngine;

public class rect4BarMove : MonoBehaviour
{
    public char barLoc;
    public float minX;
    public float maxX;
    public float minMoveSpeed;
    public float maxMoveSpeed;
    public char moveDir;

    Transform obj;


    // Use this for initialization
    void Start()
    {
        obj = gameObject.transform;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Nothing moves while x is at or below -20.
        if (obj.position.x > -20f)
        {
            // The object turns around at the limits; between them moveDir keeps its Inspector
            // value or its last value.
            if (obj.position.x <= minX)
                moveDir = 'r';
            else if (obj.position.x >= maxX)
                moveDir = 'l';
            // Steps are scaled by Time.deltaTime, so the speeds are in units per second.
            if (barLoc == 'l')
            {
                if (moveDir == 'l')
                {
                    obj.position = new Vector3(obj.position.x - minMoveSpeed * Time.deltaTime, obj.position.y, obj.position.z);
                }
                else if (moveDir == 'r')
                {
                    obj.position = new Vector3(obj.position.x + maxMoveSpeed * Time.deltaTime, obj.position.y, obj.position.z);
                }
            }
            else if (barLoc == 'r')
            {
                if (moveDir == 'l')
                {
                    obj.position = new Vector3(obj.position.x - maxMoveSpeed * Time.deltaTime, obj.position.y, obj.position.z);
                }
                else if (moveDir == 'r')
                {
                    obj.position = new Vector3(obj.position.x + minMoveSpeed * Time.deltaTime, obj.position.y, obj.position.z);
                }
            }
        }
    }
}
