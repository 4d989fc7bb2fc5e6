/*
 * Builds the level upward on the fly. Each frame it tops up to five obstacles, three stars and
 * three switchers, placing each at the next height of its own cursor (y, y1, y2). Each obstacle
 * comes from one of twenty prefabs, picked at random. deleteObjects calls deleteBar or deleteStar
 * when an object falls 10 units below this object, and that frees a slot for a new spawn above.
 * Separately, a puff is dropped at this object's position every puffTGap seconds.
 */
using UnityEngine;

public class copyObjects : MonoBehaviour
{
    /// <summary>
    /// y, y1 and y2 are the next spawn heights for obstacles, stars and switchers. Each spawn
    /// leaves its cursor higher than before.
    /// </summary>
    float x; float y = 2.0f, y1 = 3.0f, y2 = 10.0f;

    public GameObject bars1, star, puff, circleBar, clockBar, pipe6Bar, circleBar2, circleBar3, circleBar4, pipe4Bar, rectangleBar, rect4Bar, circleBar5, watchBar, triangleBar;
    public GameObject rectCircleBar, mCircleBar, eCircleBar, fCircleBar, triCircleBar, circleBar6, circleBar7;

    public float puffTGap;
    public GameObject switcher;
    float puffTime; int numBar, delBar, numStar, numSwitcher;
    float x1 = 0f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // At most one obstacle spawns per frame, so a freed slot is refilled on the next Update at
        // the current y.
        if (numBar < 5)
        {
            // The int overload of Random.Range excludes its max, so x is a whole number from 1 to
            // 20, one per branch below, and the == tests compare whole values.
            x = UnityEngine.Random.Range(1, 21);
            if (x == 1) //botype long
            {
                // Long bars are the only obstacle with a random x, in [-2, 2]. They sit 2 lower,
                // so with the +6 below y rises by only 4, e.g. 2 → spawn at 0 → 6.
                x = UnityEngine.Random.Range(-2f, 2f);
                y -= 2f;
                Instantiate(bars1, new Vector3(x, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            }
            else if (x == 2) //circle
                Instantiate(circleBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 3) //clock circle with bar
                Instantiate(clockBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 4) //pipe6
                Instantiate(pipe6Bar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 5) //circularbar
                Instantiate(circleBar2, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 6) //3 bars
                Instantiate(circleBar3, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 7) //cirecularbar2
            {
                // This prefab gets extra room: it spawns 2 above the cursor, then 2 more are
                // added, so y advances 10 in total, e.g. 8 → spawn at 10 → 18.
                y += 2;
                Instantiate(circleBar4, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
                y += 2;
            }
            else if (x == 8) //triangle bar
                Instantiate(triangleBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 9) //pipe4
                Instantiate(pipe4Bar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 10) //rectanglebar
                Instantiate(rectangleBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 11) //rect4Bar
                Instantiate(rect4Bar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 12) //circularbar3
                Instantiate(circleBar5, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 13) //watch circle
                Instantiate(watchBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 14) //rectangle circlebar
                Instantiate(rectCircleBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 15) //M bar
                Instantiate(mCircleBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 16)//E bar
            {
                // E and F bars push the cursor 2 further, so the next obstacle lands 8 above
                // instead of 6.
                Instantiate(eCircleBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
                y += 2;
            }
            else if (x == 17)//F bar
            {
                Instantiate(fCircleBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
                y += 2;
            }
            else if (x == 18)//T bar
                Instantiate(triCircleBar, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 19)//O bar
                Instantiate(circleBar6, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            else if (x == 20)//3 bar circle
                Instantiate(circleBar7, new Vector3(0.0f, (y), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            // Default spacing between consecutive obstacles, added after every branch, including
            // those that move y themselves.
            y += (6.0f);
            numBar++;
        }

        if (numStar < 3)
        {
            // Stars and switchers get a random x in [-2.8, 2.8]. Stars start at 3 and are spaced 5
            // apart; switchers start at 10 and are spaced 10 apart.
            x = UnityEngine.Random.Range(-2.8f, 2.8f);
            Instantiate(star, new Vector3(x, (y1), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            y1 += (5.0f);
            numStar++;
        }
        if (numSwitcher < 3)
        {
            x = UnityEngine.Random.Range(-2.8f, 2.8f);
            Instantiate(switcher, new Vector3(x, (y2), 0.0f), Quaternion.Euler(0f, 0f, 0f));
            y2 += (10.0f);
            numSwitcher++;
        }
        // puffTime resets only when a puff spawns, dropping any excess, so puffs are at least
        // puffTGap seconds apart.
        if (puffTime > puffTGap)
        {
            puffTime = 0.0f;
            Instantiate(puff, new Vector3((this.gameObject.transform.position.x), (this.gameObject.transform.position.y), (this.gameObject.transform.position.z)), Quaternion.Euler(0f, 0f, 0f));
        }
        puffTime += Time.deltaTime;

    }

    /// <summary>
    /// These three lower the live counts that cap spawning in Update, letting a replacement spawn
    /// at the current cursor.
    /// </summary>
    public void deleteBar()
    {
        numBar--;
    }
    public void deleteStar()
    {
        numStar--;
    }
    public void deleteSwitcher()
    {
        numSwitcher--;
    }

}
