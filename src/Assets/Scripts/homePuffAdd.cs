/*
 * Drops a puff at this object's position every puffTGap seconds, but only while the saved
 * "currentplayer" equals playernum.
 */
using UnityEngine;

public class homePuffAdd : MonoBehaviour
{

    public GameObject puff;
    public float puffTGap;
    float puffTime;
    public bool selected;
    public int playernum;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // selected is recomputed every frame, so values set elsewhere are overwritten. puffTime
        // pauses while unselected.
        if (PlayerPrefs.GetInt("currentplayer") == playernum)
            selected = true;
        else
            selected = false;

        if (selected)
        {
            if (puffTime > puffTGap)
            {
                puffTime = 0.0f;
                Instantiate(puff, new Vector3((this.gameObject.transform.position.x), (this.gameObject.transform.position.y), (this.gameObject.transform.position.z)), Quaternion.Euler(0f, 0f, 0f));
            }
            puffTime += Time.deltaTime;
        }
    }
}
