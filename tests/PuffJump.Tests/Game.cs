using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and empty PlayerPrefs, and plays the host's part.
public abstract class Game
{
    /// <summary>
    /// Host and PlayerPrefs are static and shared by every test. Each test resets them here, and
    /// the assembly runs tests one at a time for the same reason.
    /// </summary>
    protected Game() => Host.Reset();

    protected static GameObject Obj(string name = "obj", GameObject parent = null, float x = 0, float y = 0, int layer = 0)
    {
        var o = new GameObject(name) { layer = layer };
        o.transform.position = new Vector3(x, y, 0);
        if (parent != null)
            o.transform.SetParent(parent.transform);
        return o;
    }

    protected static void Frames(int n, float deltaTime = 0.02f)
    {
        for (int i = 0; i < n; i++)
            Host.Frame(deltaTime);
    }

    /// <summary>
    /// A frame after each message lets Update see the press and the release separately.
    /// </summary>
    protected static void Click(GameObject button)
    {
        button.SendMessage("OnMouseDown");
        Host.Frame();
        button.SendMessage("OnMouseUp");
        Host.Frame();
    }

    protected static GameObject[] Roots() => SceneManager.GetActiveScene().GetRootGameObjects();

    protected static GameObject[] Clones(string name) => Roots().Where(o => o.name == name + "(Clone)").ToArray();

    // Objects "prefix from" to "prefix to", parked far left with a blank sprite and scale i, set as the script's fields of those names.
    protected static GameObject[] Sprites(object script, string prefix, int from, int to)
    {
        // The array has to + 1 entries so that objs[i] is the object named prefix + i. Entries
        // below from stay null.
        var objs = new GameObject[to + 1];
        for (int i = from; i <= to; i++)
        {
            objs[i] = Obj(prefix + i, x: -30);
            objs[i].AddComponent<SpriteRenderer>().sprite = new Sprite();
            // A scale of i lets a test tell from localScale which object's look was copied.
            objs[i].transform.localScale = new Vector3(i, i, 1);
            script.GetType().GetField(prefix + i).SetValue(script, objs[i]);
        }
        return objs;
    }

    // The digits shown (copies of num0-num9), left to right.
    protected static string Shown() => string.Concat(Roots().Where(o => o.name.StartsWith("num") && o.name.EndsWith("(Clone)"))
        .OrderBy(o => o.transform.position.x).Select(o => o.name[3]));

    // flowControl with its five panels, inactive until it shows one, as in the game's scenes.
    protected static GameObject[] Panels()
    {
        var flow = Obj("flow").AddComponent<flowControl>();
        var panels = new[] { Obj("splash"), Obj("home"), Obj("tutorial"), Obj("gameplay"), Obj("gameover") };
        foreach (var p in panels)
            p.SetActive(false);
        (flow.splash, flow.home, flow.tutorial, flow.gameplay, flow.gameover) = (panels[0], panels[1], panels[2], panels[3], panels[4]);
        return panels;
    }

    // 1 to n for the only active one of the objects, 0 for none, -1 for more than one.
    protected static int ShownOf(GameObject[] objs)
    {
        int shown = 0;
        for (int i = 0; i < objs.Length; i++)
            if (objs[i].activeSelf)
                shown = shown == 0 ? i + 1 : -1;
        return shown;
    }
}
