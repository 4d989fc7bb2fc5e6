using UnityEngine;

public class deleteSelf : MonoBehaviour
{
    public float delTime;
    float createTime;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        createTime += Time.deltaTime;

        // The timer still runs while x is below -20, so coming back can destroy the object at
        // once.
        if (this.gameObject.transform.position.x < -20) { }
        else if (createTime > delTime)
        {
            Destroy(this.gameObject);
        }
    }
}
