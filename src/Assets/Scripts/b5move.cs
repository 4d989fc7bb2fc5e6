/*
 * While its x is above -20, the object moves horizontally at speed per second and flips move
 * between 'l' and 'r' when it passes minX or maxX.
 */
using UnityEngine;

public class b5move : MonoBehaviour
{
    public float minX, maxX;
    public float speed;
    public char move;
    Transform obj;
    // Start is called before the first frame update
    void Start()
    {
        obj = this.gameObject.transform;
    }

    void FixedUpdate()
    {
        if (obj.position.x > -20)
        {
            if (move == 'l')
                obj.position = new Vector3(obj.position.x - Time.deltaTime * speed, obj.position.y, obj.position.z);
            else if (move == 'r')
                obj.position = new Vector3(obj.position.x + Time.deltaTime * speed, obj.position.y, obj.position.z);

            // These are two separate ifs, so if minX exceeds maxX both can fire in one step, and
            // the later 'l' wins.
            if (obj.position.x < (minX))
                move = 'r';
            if (obj.position.x > (maxX))
                move = 'l';
        }
    }
}
