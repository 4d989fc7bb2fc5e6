using UnityEngine;


public class displayAd : MonoBehaviour
{
    int n;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // n limits RequestBanner to the first Update.
        if (n == 0)
        {
            RequestBanner();
            n = 1;
        }
    }
    private void RequestBanner()
    {
    }
}
