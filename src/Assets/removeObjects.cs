/*
 * Destroys whatever collides with this object except layer 10, first telling the player's
 * copyObjects that a bar (layer 8) or a star (layer 11) is gone.
 */
using System;
using UnityEngine;

public class removeObjects : MonoBehaviour
{

    public GameObject player;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.layer.Equals(8))
        {
            player.GetComponent<copyObjects>().deleteBar();
        }
        else if(col.gameObject.layer.Equals(11))
        {
            player.GetComponent<copyObjects>().deleteStar();
        }
        if (!col.gameObject.layer.Equals(10))
        {
            Destroy(col.gameObject);
        }
    }
}
