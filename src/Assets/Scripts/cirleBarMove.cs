/*
 * While its x is above -20, the object spins about z at speed degrees per second: the angle falls
 * for 'r' and rises for 'l'. The angle accumulates in z and is never wrapped.
 */
using UnityEngine;

public class cirleBarMove : MonoBehaviour
{

    public float speed;
    public char moveDir;
    Transform cirBar;
    float z = 0.0f;
    // Start is called before the first frame update
    void Start()
    {
        cirBar = this.gameObject.transform;
    }

    void FixedUpdate()
    {
        if (cirBar.position.x > -20)
        {
            if (moveDir == 'r')
                z -= Time.deltaTime * speed;
            else if (moveDir == 'l')
                z += Time.deltaTime * speed;

            cirBar.rotation = Quaternion.Euler(0, 0, z);
        }
    }
}
