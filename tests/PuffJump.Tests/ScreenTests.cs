using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ScreenTests : Game
{
    /// <summary>
    /// Set by the scene builders that menu_buttons registers, so it holds the panels of the scene
    /// built last; the flow test uses a local of its own.
    /// </summary>
    GameObject[] panels;

    [Fact]
    public void flow_shows_the_panel_of_loadnumber_then_of_each_change()
    {
        var panels = Panels();
        // loadnumber 4 picks the fourth panel, gameplay, at the first frame and is then reset to
        // 0.
        PlayerPrefs.SetInt("loadnumber", 4);
        Host.Frame();
        Assert.Equal(4, ShownOf(panels));
        Assert.Equal(0, PlayerPrefs.GetInt("loadnumber"));

        // flowcontrol alone changes nothing; the panel follows it only once changed is 1.
        PlayerPrefs.SetInt("flowcontrol", 5);
        Host.Frame();
        Assert.Equal(4, ShownOf(panels));
        PlayerPrefs.SetInt("changed", 1);
        Host.Frame();
        Assert.Equal(5, ShownOf(panels));
    }

    [Fact]
    public void loader_loads_the_layout_of_the_screen_ratio_after_loadTime()
    {
        // With loadTime 0.5, 20 frames of 0.02 s make 0.4 s with no load, and 30 make 0.6 s, when
        // the layout for 1080 by 1920 is loaded.
        Obj("loaderCamera").AddComponent<loadHome>().loadTime = 0.5f;
        Frames(20);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Frames(10);
        Assert.Equal("OroJump 3", SceneManager.GetActiveScene().name);

        // The screen's size as it is at the first frame, not when the loader is made.
        string Load(int width, int height)
        {
            // The load in the call before cleared all objects, and no scene is registered, so only
            // this loader runs; the expected name follows the width-to-height ratio.
            Obj("loaderCamera").AddComponent<loadHome>();
            Screen.SetResolution(width, height, true);
            Host.Frame();
            return SceneManager.GetActiveScene().name;
        }
        Assert.Equal("OroJump 24", Load(1920, 1200));
        Assert.Equal("OroJump 1", Load(1080, 2400));
        Assert.Equal("OroJump 2", Load(1061, 2000));
        Assert.Equal("OroJump 10", Load(1000, 1000));
        Assert.Equal("OroJump 30", Load(2400, 1080));
    }

    [Fact]
    public void splash_gives_way_to_home_after_loadTime()
    {
        var panels = Panels();
        // The loader sits under the splash panel that flowControl shows; after 1 s, between 40 and
        // 60 frames, home is shown instead and no scene is loaded.
        Obj("splashScreen", panels[0]).AddComponent<loadHome>().loadTime = 1;
        Frames(40);
        Assert.Equal(1, ShownOf(panels));
        Frames(20);
        Assert.Equal(2, ShownOf(panels));
        Assert.Equal("", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void menu_buttons()
    {
        Host.Register("main", () => panels = Panels());
        Host.Register("main1", () => panels = Panels());
        panels = Panels();
        Host.Frame();
        var quitAsset = Obj("quitAsset");
        quitAsset.SetActive(false);
        // Each button shrinks to 0.5 by 0.75 while pressed and returns to 1 by 2 when let go.
        button_click Button(string name, string scene = "")
        {
            var b = Obj(name).AddComponent<button_click>();
            (b.scene, b.quitAsset, b.mainScene, b.mainScene1) = (scene, quitAsset, "main", "main1");
            (b.scalex, b.scaley, b.changeSX, b.changeSY) = (1, 2, 0.5f, 0.75f);
            return b;
        }

        // One frame before pressing lets the button set its own scale, y 2.
        var quit = Button("quit");
        Host.Frame();
        Assert.Equal(2, quit.transform.localScale.y);
        quit.gameObject.SendMessage("OnMouseDown");
        Host.Frame();
        Assert.Equal((0.5f, 0.75f), (quit.transform.localScale.x, quit.transform.localScale.y));
        quit.gameObject.SendMessage("OnMouseUp");
        Host.Frame();
        Assert.Equal((1f, 2f), (quit.transform.localScale.x, quit.transform.localScale.y));
        // Letting go of quit shows quitAsset; quitNo hides it again and quitYes quits the
        // application.
        Assert.True(quitAsset.activeSelf);
        Click(Button("quitNo").gameObject);
        Assert.False(quitAsset.activeSelf);
        Assert.False(Host.quit);
        Click(Button("quitYes").gameObject);
        Assert.True(Host.quit);

        // GAMEPLAY1 shows the fourth panel without loading a scene.
        Click(Button("play", "GAMEPLAY1").gameObject);
        Assert.Equal(4, ShownOf(panels));
        // The first press of the tutorial button shows the third panel and records HOWTO 1; with
        // HOWTO set, the second press loads main1, and the extra frame lets its new flowControl
        // show gameplay.
        var howTo = Button("play_BUTTON", "tutorial");
        Click(howTo.gameObject);
        Assert.Equal(3, ShownOf(panels));
        Assert.Equal(1, PlayerPrefs.GetInt("HOWTO"));
        Click(howTo.gameObject);
        Host.Frame();
        Assert.Equal("main1", SceneManager.GetActiveScene().name);
        Assert.Equal(4, ShownOf(panels));

        // HOME loads main and shows the home panel; RETRY then shows gameplay.
        Click(Button("Home", "HOME").gameObject);
        Host.Frame();
        Assert.Equal("main", SceneManager.GetActiveScene().name);
        Assert.Equal(2, ShownOf(panels));
        Click(Button("retry", "RETRY").gameObject);
        Host.Frame();
        Assert.Equal(4, ShownOf(panels));
    }

    [Fact]
    public void escape_loads_BACKscene_or_quits_where_it_is_empty()
    {
        // menu is not registered, so loading it leaves an empty scene, and this back object goes
        // with it.
        Obj("back").AddComponent<BackButtonPress>().BACKscene = "menu";
        Host.Frame();
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Host.Hold(KeyCode.Escape, true);
        Host.Frame();
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
        // The key still held from the scene before does not go back again: only a new press does.
        Obj("back").AddComponent<BackButtonPress>();
        Frames(2);
        Assert.False(Host.quit);
        Host.Hold(KeyCode.Escape, false);
        Host.Hold(KeyCode.Escape, true);
        Host.Frame();
        Assert.True(Host.quit);
    }

    [Fact]
    public void tutorial_steps_through_the_tricks_then_starts_gameplay()
    {
        var cam = Obj("cam");
        var tutorial = cam.AddComponent<tutorial_script>();
        var tricks = new[] { Obj("Trick1"), Obj("Trick2"), Obj("Trick3"), Obj("Trick4") };
        (tutorial.Trick1, tutorial.Trick2, tutorial.Trick3, tutorial.Trick4) = (tricks[0], tricks[1], tricks[2], tricks[3]);
        tut_btnClick Button(int n)
        {
            // n 1 makes a back button and n 2 a next button, both acting on the tutorial on cmra.
            var b = Obj("btn").AddComponent<tut_btnClick>();
            (b.n, b.cmra) = (n, cam);
            return b;
        }
        var back = Button(1);
        var next = Button(2);
        (tutorial.back, tutorial.next) = (back.gameObject, next.gameObject);
        Host.Frame();
        Assert.Equal(1, ShownOf(tricks));
        Assert.False(back.gameObject.activeSelf);

        // Pressing sets the button's x scale to 0 and letting go gives back 1; the step itself
        // shows one frame later.
        next.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(0, next.transform.localScale.x);
        next.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(1, next.transform.localScale.x);
        Host.Frame();
        Assert.Equal(2, ShownOf(tricks));
        Assert.True(back.gameObject.activeSelf);
        Click(back.gameObject);
        Assert.Equal(1, ShownOf(tricks));
        for (int i = 0; i < 3; i++)
            Click(next.gameObject);
        Assert.Equal(4, ShownOf(tricks));
        Assert.Equal(0, PlayerPrefs.GetInt("flowcontrol"));
        // Next on the last trick sets flowcontrol 4 and changed 1, the pair that makes flowControl
        // show gameplay in the flow test.
        Click(next.gameObject);
        Assert.Equal((4, 1), (PlayerPrefs.GetInt("flowcontrol"), PlayerPrefs.GetInt("changed")));
    }

    [Fact]
    public void loading_count_rises_by_one_to_three_then_loads_gameplay()
    {
        var progress = Obj("progress").AddComponent<printProgress>();
        Sprites(progress, "num", 0, 9);
        progress.scorePos = Obj("pos");
        int count = 0;
        // Each frame of 0.11 s must raise the shown count by 1 to 3; the loop stops at the frame
        // GAMEPLAY1 is loaded, with 97 to 99 the count last shown.
        for (int frame = 0; frame < 100 && SceneManager.GetActiveScene().name == ""; frame++)
        {
            Host.Frame(0.11f);
            if (SceneManager.GetActiveScene().name != "")
                break;
            int shown = int.Parse(Shown());
            Assert.InRange(shown - count, 1, 3);
            count = shown;
        }
        Assert.Equal("GAMEPLAY1", SceneManager.GetActiveScene().name);
        Assert.InRange(count, 97, 99);
    }

    [Fact]
    public void choosing_a_character()
    {
        // With 11 coins, p2 and p3 are expected to show and p4 not.
        PlayerPrefs.SetInt("coins", 11);
        var display = Obj("display").AddComponent<playerDisplayControl>();
        display.gap = 1;
        var shown = Sprites(display, "p", 2, 10);
        var scroll = Obj("scroll").AddComponent<scrollControl>();
        (scroll.container, scroll.speed, scroll.p3pos) = (Obj("container", x: 1), 1, -2.5f);
        var choose3 = Obj("choose3").AddComponent<playerSelecct>();
        choose3.playerNum = 3;
        homePuffAdd Trail(int n)
        {
            var trail = Obj("trail").AddComponent<homePuffAdd>();
            (trail.playernum, trail.puffTGap, trail.puff) = (n, 0.05f, Obj("puff" + n, x: -30));
            return trail;
        }
        Trail(1);
        Trail(3);
        var homePuffs = Sprites(Obj("home").AddComponent<slectPuffHome>(), "puff", 0, 10);
        Frames(5);
        Assert.Equal((true, true, false), (shown[2].activeSelf, shown[3].activeSelf, shown[4].activeSelf));
        Assert.Empty(Clones("puff1"));
        // Before any choice the container is expected to move from x 1 to 0, and no trail of
        // player 1 is drawn.
        Assert.Equal(0, scroll.container.transform.position.x);

        // Choosing player 3 stores currentplayer 3 at once; the container then moves toward p3pos,
        // reaching -2 after two frames and -2.5 after five more, only the trail of player 3 drops
        // puffs, and slectPuffHome puts puff3's sprite on puff1.
        choose3.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(3, PlayerPrefs.GetInt("currentplayer"));
        Frames(2);
        Assert.Equal(-2, scroll.container.transform.position.x);
        Frames(5);
        Assert.Equal(-2.5f, scroll.container.transform.position.x);
        Assert.NotEmpty(Clones("puff3"));
        Assert.Empty(Clones("puff1"));
        Assert.Same(homePuffs[3].GetComponent<SpriteRenderer>().sprite, homePuffs[1].GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void the_chosen_character_and_its_puff_are_played()
    {
        // With currentplayer 4, player1 and playerpuff1 take number 4's sprites and, as the scale
        // 4 shows, its scale too.
        PlayerPrefs.SetInt("currentplayer", 4);
        var select = Obj("select").AddComponent<select_player>();
        var players = Sprites(select, "player", 1, 10);
        var puffs = Sprites(select, "playerpuff", 1, 10);
        Host.Frame();
        Assert.Same(players[4].GetComponent<SpriteRenderer>().sprite, players[1].GetComponent<SpriteRenderer>().sprite);
        Assert.Same(puffs[4].GetComponent<SpriteRenderer>().sprite, puffs[1].GetComponent<SpriteRenderer>().sprite);
        Assert.Equal((4f, 4f), (players[1].transform.localScale.x, puffs[1].transform.localScale.y));
    }

    [Fact]
    public void screen_fit()
    {
        var cam = Obj("cam");
        cam.AddComponent<Camera>();
        // At 1080 by 1920 with aspect 0.5 the view is expected 5 wide and 10 high, with near 0.3
        // and far 1000; Matrix4x4 is a struct, so Equal compares its entries one by one.
        cam.AddComponent<cameraScale>().aspect = 0.5f;
        Host.Frame();
        Assert.Equal(Matrix4x4.Ortho(-2.5f, 2.5f, -5, 5, 0.3f, 1000), Camera.main.projectionMatrix);

        Screen.SetResolution(1200, 1600, true);
        var scaled = Obj("scaled").AddComponent<scaleObjects>();
        Host.Frame();
        Assert.Equal((0.875f, 1.125f), (scaled.transform.localScale.x, scaled.transform.localScale.y));
    }
}
