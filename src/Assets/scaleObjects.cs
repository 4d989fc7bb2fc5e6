using UnityEngine;

public class scaleObjects : MonoBehaviour
{
    float w;
    float h;
    float aspect;

    // Use this for initialization
    void Start()
    {
        w = Screen.width;
        h = Screen.height;
        // Worked example: at 1080x1920 the ratio is 0.5625, and subtracting 0.625 gives -0.0625.
        // The x scale then grows by 0.0625 and the y scale shrinks by 0.0625. A ratio of exactly
        // 0.625 leaves the scale unchanged.
        aspect = w / h;
        aspect -= 0.625f;
        Debug.Log(aspect);
        gameObject.transform.localScale = new Vector3(transform.localScale.x - aspect, transform.localScale.y + aspect, transform.localScale.z);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
