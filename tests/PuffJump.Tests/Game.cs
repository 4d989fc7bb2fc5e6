using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and empty PlayerPrefs, and plays the host's part.
public abstract class Game
{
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

    protected static void Click(GameObject button)
    {
        button.SendMessage("OnMouseDown");
        Host.Frame();
        button.SendMessage("OnMouseUp");
        Host.Frame();
    }

    protected static GameObject[] Clones(string name) =>
        SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.name == name + "(Clone)").ToArray();

    // Digit templates "0" to "9", parked far left as in the game, set as num0-num9 of a score script.
    protected static void Digits(object script, GameObject scorePos)
    {
        for (int i = 0; i < 10; i++)
            script.GetType().GetField("num" + i).SetValue(script, Obj(i.ToString(), x: -30));
        script.GetType().GetField("scorePos").SetValue(script, scorePos);
    }

    // The digits shown, left to right.
    protected static string Shown() => string.Concat(SceneManager.GetActiveScene().GetRootGameObjects()
        .Where(o => o.name.EndsWith("(Clone)") && char.IsDigit(o.name[0])).OrderBy(o => o.transform.position.x).Select(o => o.name[0]));
}
