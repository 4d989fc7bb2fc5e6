// The start: plays the Unity host's part on the stand-in in stubs/UnityEngine, and no more. It builds
// the game's scenes from the game's own scripts, loads the loader, runs frames and gives the taps and
// contacts that a player and the physics would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    /// <summary>
    /// Starts empty so Run finds no panel and prints nothing while the loader scene is up, before
    /// MainScene fills it.
    /// </summary>
    static GameObject[] panels = new GameObject[0];
    /// <summary>
    /// Name of the last panel printed; Run prints only when the first active panel differs from it.
    /// </summary>
    static string shown;
    /// <summary>
    /// Both are set only by MainScene, so Main's later steps need a main scene to have been built
    /// during Run(200).
    /// </summary>
    static playerControl player;
    static button_click play;

    static void Main()
    {
        Screen.SetResolution(1080, 1920, true);
        // Builds the loader scene: one camera object carrying loadHome with a load time of 1.
        Host.Register("loader", () =>
        {
            Console.WriteLine("scene loaded: loader");
            Obj("loaderCamera").AddComponent<loadHome>().loadTime = 1;
        });
        // Declaring name inside the body gives each lambda its own variable; capturing n would
        // leave all thirty scenes reading its final value of 31.
        for (int n = 1; n <= 30; n++)
        {
            string name = "OroJump " + n;
            Host.Register(name, () => MainScene(name));
        }
        SceneManager.LoadScene("loader");
        // At 0.02 per frame, 200 frames are 4 seconds of game time.
        Run(200);

        Click(play.gameObject);
        Jump("right", Screen.width * 0.75f);
        Jump("left", Screen.width * 0.25f);

        // Layer 11 is a star, so the score is printed after it; layer 8 is a bar, touched next to
        // end the game.
        Touch(11);
        Console.WriteLine("score: " + player.getScore());
        Touch(8);
        if (player.isGameOver())
            Console.WriteLine("game over");
        // 250 frames give 5 seconds for the game-over screen to place its digits.
        Run(250);
        // Digit templates are named "0" to "9" and copies get "(Clone)" appended, so a copy of "7"
        // is "7(Clone)" and its first character is the digit shown.
        var shownDigits = SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.name.EndsWith("(Clone)") && char.IsDigit(o.name[0]));
        Console.WriteLine("game-over screen shows " + string.Concat(shownDigits.Select(o => o.name[0])));
        Console.WriteLine($"SCORE {PlayerPrefs.GetInt("SCORE")}, HSCORE {PlayerPrefs.GetInt("HSCORE")}, coins {PlayerPrefs.GetInt("coins")}");
    }

    // Frames, printing each screen as flowControl shows it.
    static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Host.Frame(0.02f);
            // Takes the first active panel in array order, so if splash and home were both active,
            // splash would be reported.
            var now = panels.FirstOrDefault(p => p.activeSelf)?.name;
            if (now != null && now != shown)
                Console.WriteLine("screen: " + (shown = now));
        }
    }

    static void Click(GameObject button)
    {
        // SendMessage reaches components only while the button is active in the hierarchy; down
        // and up fall in separate frames.
        button.SendMessage("OnMouseDown");
        Run(1);
        button.SendMessage("OnMouseUp");
        Run(1);
    }

    // A tap on that side of the screen, and the jump it makes.
    static void Jump(string side, float x)
    {
        // Screen.height / 2 taps the vertical middle; the 20 frames (0.4 seconds) let the jump
        // play out before the position is read.
        Host.Tap(x, Screen.height / 2);
        Run(20);
        Console.WriteLine($"jump {side}: player at ({player.transform.position.x:0.00}, {player.transform.position.y:0.00})");
    }

    // The physics' part: the player touches the first copy on that layer (11 a star, 8 a bar).
    static void Touch(int layer)
    {
        // Copies are made without a parent, so they are root objects; First throws if no copy on
        // that layer exists yet.
        var other = SceneManager.GetActiveScene().GetRootGameObjects().First(o => o.layer == layer && o.name.EndsWith("(Clone)"));
        player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other));
        Run(1);
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, int layer = 0)
    {
        // The layer is set here because Instantiate carries it to copies, which Touch selects by
        // layer.
        var o = new GameObject(name) { layer = layer };
        o.transform.position = new Vector3(x, y, 0);
        if (parent != null)
            o.transform.SetParent(parent.transform);
        return o;
    }

    // What copyObjects and the scores copy, parked far left as in the game, with a blank sprite.
    static GameObject Template(string name, GameObject parent, int layer = 0)
    {
        // x of -30 keeps the templates to the left, and copies get their own position from
        // Instantiate.
        var o = Obj(name, parent, -30, 0, layer);
        o.AddComponent<SpriteRenderer>().sprite = new Sprite();
        return o;
    }

    static GameObject Sound(string name, GameObject parent)
    {
        var o = Obj(name, parent);
        o.AddComponent<AudioSource>();
        return o;
    }

    // Sets num0-num9 and scorePos of a score script, as the editor would.
    static void Digits(MonoBehaviour script, GameObject[] digits, GameObject scorePos)
    {
        // GetField sees only public fields, so each score script needs public num0 to num9 and
        // scorePos or SetValue fails.
        for (int i = 0; i < 10; i++)
            script.GetType().GetField("num" + i).SetValue(script, digits[i]);
        script.GetType().GetField("scorePos").SetValue(script, scorePos);
    }

    static void MainScene(string name)
    {
        Console.WriteLine("scene loaded: " + name);
        var camera = Obj("Main Camera");
        camera.AddComponent<Camera>();
        // The float cast avoids integer division: 1080 / 1920 would give 0, while the float form
        // gives 0.5625.
        camera.AddComponent<cameraScale>().aspect = (float)Screen.width / Screen.height;
        var follow = camera.AddComponent<followPlayer>();

        var flow = Obj("flowControl").AddComponent<flowControl>();
        // The order matters: Run reports the earliest active panel, and the tuple below assigns
        // panels by index.
        panels = new[] { "splash", "home", "tutorial", "gameplay", "gameover" }.Select(p => Obj(p)).ToArray();
        foreach (var p in panels)
            p.SetActive(false);
        // Reset so the first panel of a newly loaded scene is printed even if its name matches the
        // last one.
        shown = null;
        (flow.splash, flow.home, flow.tutorial, flow.gameplay, flow.gameover) = (panels[0], panels[1], panels[2], panels[3], panels[4]);
        // One set of ten digit templates, under the gameplay panel, is shared by the high-score,
        // score and game-over scripts.
        var digits = Enumerable.Range(0, 10).Select(i => Template(i.ToString(), panels[3])).ToArray();

        Obj("splashScreen", panels[0]).AddComponent<loadHome>().loadTime = 2;

        play = Obj("play", panels[1]).AddComponent<button_click>();
        (play.scene, play.scalex, play.scaley, play.changeSX, play.changeSY) = ("GAMEPLAY1", 1, 1, 0.9f, 0.9f);
        Digits(Obj("highScore", panels[1]).AddComponent<printHighScore>(), digits, Obj("highScorePos", panels[1], -0.5f, 2));

        var gameplay = panels[3];
        var p1 = Obj("player", gameplay);
        follow.player = p1;
        player = p1.AddComponent<playerControl>();
        (player.y, player.moveX, player.moveY, player.scene) = (2, 0.05f, 0.1f, name);
        (player.jumpAudio, player.coinAudio, player.playerDie) = (Sound("jump", gameplay), Sound("coin", gameplay), Sound("die", gameplay));
        player.TAPAsset = Obj("TAP", gameplay);
        player.switchPlayer = Obj("switchPlayer", gameplay);
        player.switchPlayer.AddComponent<switchPlayer>().gap = 1;
        player.pauseAsset = Obj("pauseMenu", gameplay);
        player.pauseAsset.SetActive(false);
        var pause = Obj("pause", gameplay).AddComponent<pauseGame>();
        (pause.asset, pause.player, pause.bg) = (player.pauseAsset, p1, Template("bg", gameplay));
        var copy = p1.AddComponent<copyObjects>();
        (copy.puffTGap, copy.star, copy.switcher, copy.puff) = (0.1f, Template("star", gameplay, 11), Template("switcher", gameplay, 17), Template("puff", gameplay));
        // Every public field still null after the four above gets a bar template on layer 8; value
        // fields such as puffTGap are never null, so they are skipped.
        foreach (var bar in typeof(copyObjects).GetFields().Where(f => f.GetValue(copy) == null))
            bar.SetValue(copy, Template(bar.Name, gameplay, 8));
        Digits(p1.AddComponent<printScore>(), digits, Obj("scorePos", gameplay, 2, 4));
        p1.AddComponent<Rigidbody2D>();
        p1.AddComponent<CircleCollider2D>();

        var over = Obj("gameOverScore", panels[4]).AddComponent<printGameOverScore>();
        over.displaySpeed = 0.1f;
        Digits(over, digits, Obj("gameOverScorePos", panels[4], -0.5f, 1));
        // RETRY is given this scene's name through mainScene.
        var retry = Obj("RETRY", panels[4]).AddComponent<button_click>();
        (retry.scene, retry.mainScene, retry.scalex, retry.scaley, retry.changeSX, retry.changeSY) = ("RETRY", name, 1, 1, 0.9f, 0.9f);
    }
}
