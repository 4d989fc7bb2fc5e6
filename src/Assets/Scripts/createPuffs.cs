using UnityEngine;

public class createPuffs : MonoBehaviour
{
    public GameObject starPuff;
    public float starSpeed;
    float sSpeed;

    float x;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        sSpeed += Time.deltaTime;
        // The timer keeps running at x -20 or less, but puffs only spawn above it. Each spawn
        // resets the timer.
        if ((this.gameObject.transform.position.x) > -20 && sSpeed > starSpeed)
        {
            // Jitters the puff up to 0.2 units left or right.
            x = UnityEngine.Random.Range(-0.2f, 0.2f);
            Instantiate(starPuff, new Vector3((transform.position.x + x), (transform.position.y), (transform.position.z)), Quaternion.Euler(0f, 0f, 0f));
            sSpeed = 0.0f;
        }
    }
}
