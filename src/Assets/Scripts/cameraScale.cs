using UnityEngine;

public class cameraScale : MonoBehaviour
{
    void Awake()
    {
    }

    public float aspect;
    public float orthographicSize = 5;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces the main camera projection. Half-width is orthographicSize*aspect, e.g. 5*0.5
        // spans x from -2.5 to 2.5.
        Camera.main.projectionMatrix = Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, 0.3f, 1000);



    }

    // Update is called once per frame
    void Update()
    {
    }
}
