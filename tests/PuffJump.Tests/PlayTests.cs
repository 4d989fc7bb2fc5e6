using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayTests : Game
{
    // The player as the gameplay screen joins it, with copyObjects' templates parked far left.
    static playerControl Player()
    {
        // The expected positions below rest on these fields: moveX is 0.125 across and moveY 0.25
        // up or down.
        var o = Obj("player");
        var player = o.AddComponent<playerControl>();
        (player.y, player.moveX, player.moveY, player.scene) = (1, 0.125f, 0.25f, "main");
        GameObject Sound(string name)
        {
            var s = Obj(name);
            s.AddComponent<AudioSource>();
            return s;
        }
        (player.jumpAudio, player.coinAudio, player.playerDie) = (Sound("jump"), Sound("coin"), Sound("die"));
        (player.TAPAsset, player.pauseAsset, player.switchPlayer) = (Obj("TAP"), Obj("pauseMenu"), Obj("switchPlayer"));
        o.AddComponent<Rigidbody2D>();
        o.AddComponent<CircleCollider2D>();
        var copy = o.AddComponent<copyObjects>();
        copy.puffTGap = 0.1f;
        // Every public GameObject field of copyObjects gets a parked template, in layer 11 for
        // star, 17 for switcher, 0 for puff and 8 for the rest; Obstacles() and the touch tests
        // look for exactly these layers.
        foreach (var f in typeof(copyObjects).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(copy, Obj(f.Name, x: -30, layer: f.Name == "star" ? 11 : f.Name == "switcher" ? 17 : f.Name == "puff" ? 0 : 8));
        return player;
    }

    /// <summary>
    /// SendMessage reaches private handlers too, but only while the player is active in the
    /// hierarchy; the contact is handled at once, not in a frame.
    /// </summary>
    static void Touch(playerControl player, GameObject other) => player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other));

    static bool Played(GameObject sound) => sound.GetComponent<AudioSource>().isPlaying;

    static (float, float) At(Component c) => (c.transform.position.x, c.transform.position.y);

    /// <summary>
    /// Templates keep their plain names, so the (Clone) suffix leaves them out of the count.
    /// </summary>
    static GameObject[] Obstacles() => Roots().Where(o => o.layer == 8 && o.name.EndsWith("(Clone)")).ToArray();

    [Fact]
    public void a_tap_jumps_to_its_side_up_then_down()
    {
        var player = Player();
        // The first frame runs Awake and Start before any tap.
        Host.Frame();
        // x 800 is right of the middle of the 1080-wide screen; the tap is seen in the next frame
        // only.
        Host.Tap(800, 100);
        Host.Frame();
        Assert.True(Played(player.jumpAudio));
        Assert.DoesNotContain(player.TAPAsset, Roots());
        // (0.5, 1) is four times moveX and moveY; one frame later x has gone on by 0.125 and y has
        // come down by 0.25, giving (0.625, 0.75).
        Frames(4);
        Assert.Equal((0.5f, 1f), At(player));
        Host.Frame();
        Assert.Equal((0.625f, 0.75f), At(player));

        // A tap on the left half: the position holds for two frames, then moves 0.125 back and
        // 0.25 up, to (0.5, 1).
        Host.Tap(100, 100);
        Host.Frame();
        Host.Frame();
        Assert.Equal((0.625f, 0.75f), At(player));
        Host.Frame();
        Assert.Equal((0.5f, 1f), At(player));
    }

    [Fact]
    public void the_camera_rises_with_the_player_and_a_fall_ends_the_game_once()
    {
        var player = Player();
        var cam = Obj("cam").AddComponent<followPlayer>();
        cam.player = player.gameObject;
        // The camera follows the player up to y 3 but not down to -1.9, and the game goes on
        // there; -2.1 is low enough to end it.
        player.transform.position = new Vector3(0, 3, 0);
        Host.Frame();
        Assert.Equal(3, cam.transform.position.y);
        player.transform.position = new Vector3(0, -1.9f, 0);
        Host.Frame();
        Assert.Equal(3, cam.transform.position.y);
        Assert.False(player.isGameOver());
        player.transform.position = new Vector3(0, -2.1f, 0);
        Host.Frame();
        Assert.True(player.isGameOver());
        // SCORE is set by hand after the end, so its still being 7 a frame later shows that the
        // ending does not run a second time.
        PlayerPrefs.SetInt("SCORE", 7);
        Host.Frame();
        Assert.Equal(7, PlayerPrefs.GetInt("SCORE"));
    }

    [Fact]
    public void the_level_keeps_obstacles_stars_and_switchers_ahead_and_drops_puffs()
    {
        var player = Player();
        var copy = player.GetComponent<copyObjects>();
        // Ten frames let copyObjects build the level ahead of the player at y 0.
        Frames(10);
        Assert.Equal(5, Obstacles().Length);
        Assert.All(Obstacles(), o => Assert.True(o.transform.position.y >= 0));
        // Stars are expected 5 apart from y 3 and switchers 10 apart from y 10; the only puff copy
        // lies at the player's start.
        Assert.Equal(new[] { 3f, 8f, 13f }, Clones("star").Select(s => s.transform.position.y));
        Assert.Equal(new[] { 10f, 20f, 30f }, Clones("switcher").Select(s => s.transform.position.y));
        Assert.Equal((0f, 0f), At(Assert.Single(Clones("puff")).transform));

        // Each delete call is expected to add one copy further ahead, so two frames later the
        // counts are 6, 4 and 4.
        copy.deleteBar();
        copy.deleteStar();
        copy.deleteSwitcher();
        Frames(2);
        Assert.Equal((6, 4, 4), (Obstacles().Length, Clones("star").Length, Clones("switcher").Length));
    }

    [Fact]
    public void objects_left_below_or_touched_are_removed_and_given_back()
    {
        var player = Player();
        // Five frames build the level first, so that what is given back can be counted.
        Frames(5);
        GameObject Below(string name, int layer, float x = 0)
        {
            var o = Obj(name, x: x, layer: layer);
            o.AddComponent<deleteObjects>().player = player.gameObject;
            return o;
        }
        var bar = Below("bar", 8);
        var star = Below("star", 11);
        var template = Below("template", 8, -30);
        // deleteObjects removes what lies more than 10 below the player: at 9.9 the bar stays, at
        // 10.1 the bar and star go, but the template at x -30 stays.
        player.transform.position = new Vector3(0, 9.9f, 0);
        Host.Frame();
        Assert.Contains(bar, Roots());
        player.transform.position = new Vector3(0, 10.1f, 0);
        Host.Frame();
        Assert.Equal((false, false, true), (Roots().Contains(bar), Roots().Contains(star), Roots().Contains(template)));
        Host.Frame();
        // The removed bar and star are given back as new copies, so 5 obstacles and 3 stars become
        // 6 and 4.
        Assert.Equal((6, 4), (Obstacles().Length, Clones("star").Length));

        var remover = Obj("remover");
        remover.AddComponent<removeObjects>().player = player.gameObject;
        // removeObjects takes the obstacle and the star it touches but not the layer 10 wall; the
        // counts staying at 6 and 4 show that each taken copy was given back.
        var touched = new[] { Obstacles()[0], Clones("star")[0], Obj("wall", layer: 10) };
        foreach (var o in touched)
            remover.SendMessage("OnCollisionEnter2D", new Collision2D(o));
        Host.Frame();
        Assert.Equal(new[] { false, false, true }, touched.Select(Roots().Contains));
        Assert.Equal((6, 4), (Obstacles().Length, Clones("star").Length));
    }

    [Fact]
    public void effects_go_after_delTime_and_inner_parts_hide_far_above_the_camera()
    {
        var effect = Obj("effect");
        // Three frames of 0.03 s make 0.09, short of delTime 0.1; the fourth makes 0.12 and the
        // effect goes, while the one parked at x -30 stays.
        effect.AddComponent<deleteSelf>().delTime = 0.1f;
        var template = Obj("template", x: -30);
        template.AddComponent<deleteSelf>().delTime = 0.1f;
        Frames(3, 0.03f);
        Assert.Contains(effect, Roots());
        Host.Frame(0.03f);
        Assert.DoesNotContain(effect, Roots());
        Assert.Contains(template, Roots());

        var cam = Obj("cam");
        // With the camera at y 0 the outer object is 10.5 above it and inner is hidden; at camera
        // y 1 the gap is 9.5 and inner shows again.
        var outer = Obj("outer", y: 10.5f).AddComponent<DeleteOuterObj>();
        (outer.cmra, outer.inner) = (cam, Obj("inner"));
        Host.Frame();
        Assert.False(outer.inner.activeSelf);
        cam.transform.position = new Vector3(0, 1, 0);
        Host.Frame();
        Assert.True(outer.inner.activeSelf);
    }

    [Fact]
    public void stars_score_and_the_score_is_shown_in_digits()
    {
        var player = Player();
        var print = player.gameObject.AddComponent<printScore>();
        Sprites(print, "num", 0, 9);
        print.scorePos = Obj("scorePos", x: 2, y: 4);
        // The label takes scorePos's y but keeps its own x, hence (1, 4).
        var label = Obj("label", x: 1).AddComponent<scorePosUpdate>();
        label.scorePos = print.scorePos;
        Frames(3);
        Assert.Equal("0", Shown());
        Assert.Equal((1f, 4f), At(label));

        // The touched star goes and is given back, so three stars remain.
        var star = Clones("star")[0];
        Touch(player, star);
        Assert.True(Played(player.coinAudio));
        Frames(2);
        Assert.DoesNotContain(star, Roots());
        Assert.Equal(3, Clones("star").Length);
        // Any object in layer 11 counts as a star, copy or not: 1 plus 11 touches give 12.
        for (int i = 0; i < 11; i++)
            Touch(player, Obj("star", layer: 11));
        Host.Frame();
        Assert.Equal(12, player.getScore());
        Assert.Equal("12", Shown());
        // The two digits of 12 start at scorePos x 2 and are 0.35 apart.
        Assert.Equal(new[] { (2f, 4f), (2.35f, 4f) }, Roots().Where(o => o.name.StartsWith("num") && o.name.EndsWith("(Clone)"))
            .Select(o => At(o.transform)).OrderBy(p => p.Item1));
    }

    [Fact]
    public void a_switcher_changes_the_player_to_one_that_coins_unlock()
    {
        var player = Player();
        // Sprites gives player i and playerpuff i the scale i, so player1's scale tells whose
        // sprite was copied onto it.
        var switcher = player.switchPlayer.AddComponent<switchPlayer>();
        switcher.gap = 1;
        var players = Sprites(switcher, "player", 1, 10);
        var puffs = Sprites(switcher, "playerpuff", 1, 10);
        Sprite SpriteOf(GameObject o) => o.GetComponent<SpriteRenderer>().sprite;
        GameObject Sprited(string name)
        {
            var o = Obj(name);
            o.AddComponent<SpriteRenderer>().sprite = new Sprite();
            return o;
        }
        (switcher.player1c, switcher.playerpuff1c) = (Sprited("player1c"), Sprited("playerpuff1c"));
        Frames(3);

        // The first switcher, with no coins, sets player1 and its puff to the sprites of player1c
        // and playerpuff1c.
        var first = Clones("switcher")[0];
        Touch(player, first);
        Frames(2);
        Assert.DoesNotContain(first, Roots());
        Assert.Equal(3, Clones("switcher").Length);
        Assert.Same(SpriteOf(switcher.player1c), SpriteOf(players[1]));
        Assert.Same(SpriteOf(switcher.playerpuff1c), SpriteOf(puffs[1]));

        // With 40 coins each switch lands on player2 or on player1c, and the test needs player2 at
        // least once in fifty touches.
        PlayerPrefs.SetInt("coins", 40);
        bool second = false;
        for (int i = 0; i < 50; i++)
        {
            Touch(player, Obj("switcher", layer: 17));
            bool isSecond = SpriteOf(players[1]) == SpriteOf(players[2]);
            Assert.True(isSecond || SpriteOf(players[1]) == SpriteOf(switcher.player1c));
            Assert.Equal(isSecond ? 2 : 1, players[1].transform.localScale.x);
            second |= isSecond;
        }
        Assert.True(second);

        // With 400 coins a fresh sprite goes on player1 before each touch, so every touch is
        // expected to set the sprite again.
        PlayerPrefs.SetInt("coins", 400);
        for (int i = 0; i < 20; i++)
        {
            var before = new Sprite();
            players[1].GetComponent<SpriteRenderer>().sprite = before;
            Touch(player, Obj("switcher", layer: 17));
            Assert.NotSame(before, SpriteOf(players[1]));
        }
    }

    [Fact]
    public void a_crash_ends_the_game_and_reloads_at_the_game_over_screen()
    {
        GameObject[] panels = null;
        // The reload at the end builds this scene, and panels then hold the new panels.
        Host.Register("main", () => panels = Panels());
        var player = Player();
        Host.Frame();
        // The star makes the score 1 before the bar, in layer 8, ends the game.
        Touch(player, Obj("star", layer: 11));
        Touch(player, Obj("bar", layer: 8));
        Assert.True(Played(player.playerDie));
        Assert.Equal(1, PlayerPrefs.GetInt("SCORE"));
        Assert.Equal(0.4f, player.GetComponent<Rigidbody2D>().gravityScale);
        Assert.True(player.GetComponent<CircleCollider2D>().isTrigger);
        // A tap after the crash no longer moves the player. 140 frames of 0.02 s make 2.8 s with
        // no reload yet; 155 make 3.1 s, by which time main is loaded.
        Host.Tap(800, 100);
        Frames(140);
        Assert.Equal((0f, 0f), At(player));
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Frames(15);
        Assert.Equal("main", SceneManager.GetActiveScene().name);
        // One more frame lets the new flowControl show the fifth panel, gameover.
        Host.Frame();
        Assert.Equal(5, ShownOf(panels));
    }

    [Fact]
    public void game_over_counts_the_score_up_adds_coins_and_keeps_the_best()
    {
        (int, int) Over(int score, int best)
        {
            // Reset clears the objects and PlayerPrefs left by the call before.
            Host.Reset();
            PlayerPrefs.SetInt("SCORE", score);
            PlayerPrefs.SetInt("HSCORE", best);
            PlayerPrefs.SetInt("coins", 5);
            var over = Obj("over").AddComponent<printGameOverScore>();
            Sprites(over, "num", 0, 9);
            (over.scorePos, over.displaySpeed) = (Obj("pos"), 0.01f);
            // With displaySpeed 0.01 the shown number counts up from 0: it shows 4 after five
            // frames and reaches the score within twenty more.
            Frames(5);
            Assert.Equal("4", Shown());
            Frames(20);
            Assert.Equal(score.ToString(), Shown());
            return (PlayerPrefs.GetInt("HSCORE"), PlayerPrefs.GetInt("coins"));
        }
        // The score 12 is added to the 5 coins, giving 17; it replaces a best of 3 but not a best
        // of 50.
        Assert.Equal((12, 17), Over(12, 3));
        Assert.Equal((50, 17), Over(12, 50));

        Host.Reset();
        PlayerPrefs.SetInt("HSCORE", 507);
        var high = Obj("high").AddComponent<printHighScore>();
        Sprites(high, "num", 0, 9);
        high.scorePos = Obj("pos");
        Host.Frame();
        Assert.Equal("507", Shown());
    }

    [Fact]
    public void pause_stills_the_player_until_resume()
    {
        var player = Player();
        var menu = player.pauseAsset;
        // The resume button is a child of the hidden menu, so it takes messages only while the
        // menu is shown.
        menu.SetActive(false);
        var pause = Obj("pause").AddComponent<pauseGame>();
        (pause.bg, pause.asset, pause.player) = (Obj("bg"), menu, player.gameObject);
        pause.bg.AddComponent<SpriteRenderer>();
        var resume = Obj("resume", menu).AddComponent<resumeClick>();
        (resume.player, resume.pause) = (player.gameObject, pause.gameObject);
        Host.Frame();

        // Pausing shows the menu, hides the pause button and dims the background to alpha 0.8; a
        // tap then neither moves the player nor plays a sound.
        pause.gameObject.SendMessage("OnMouseDown");
        Host.Frame();
        Assert.Equal((true, false), (menu.activeSelf, pause.gameObject.activeSelf));
        Assert.Equal(0.8f, pause.bg.GetComponent<SpriteRenderer>().color.a);
        Host.Tap(800, 100);
        Frames(3);
        Assert.Equal((0f, 0f), At(player));
        Assert.False(Played(player.jumpAudio));

        resume.gameObject.SendMessage("OnMouseDown");
        Host.Frame();
        Assert.Equal((false, true), (menu.activeSelf, pause.gameObject.activeSelf));
        Host.Tap(800, 100);
        Frames(3);
        Assert.Equal((0.5f, 1f), At(player));
        Assert.True(Played(player.jumpAudio));

        // OnApplicationPause(true) pauses the same way; the resume has made the pause button
        // active again, so it gets the message.
        pause.gameObject.SendMessage("OnApplicationPause", true);
        Host.Frame();
        Assert.Equal((true, false), (menu.activeSelf, pause.gameObject.activeSelf));
    }

    [Fact]
    public void obstacles_move_and_turn_at_their_bounds_but_templates_stay()
    {
        var pipe = Obj("pipe").AddComponent<PipeBar4Move>();
        (pipe.moveSpeed, pipe.minX, pipe.maxX, pipe.moveDir) = (1, -0.5f, 0.5f, 'r');
        var b5 = Obj("b5").AddComponent<b5move>();
        (b5.speed, b5.minX, b5.maxX, b5.move) = (1, -0.5f, 0.5f, 'r');
        var circle = Obj("circle").AddComponent<cirleBarMove>();
        (circle.speed, circle.moveDir) = (40, 'l');
        var six = Obj("six", x: 4).AddComponent<move6Pipe>();
        (six.movedir, six.endBar) = ('r', Obj("endBar", x: -3));
        var rect4 = Obj("rect4", x: 0.25f).AddComponent<rect4BarMove>();
        (rect4.barLoc, rect4.minX, rect4.maxX, rect4.minMoveSpeed, rect4.maxMoveSpeed, rect4.moveDir) = ('l', -0.5f, 0.5f, 1, 2, 'r');
        var round = Obj("round", y: 10).AddComponent<rectCircleMove>();
        (round.container, round.minX, round.maxX, round.minY, round.maxY, round.moveSpeed, round.moveDir) = (Obj("container", y: 10), -0.5f, 0.5f, -0.5f, 0.5f, 1, 'l');
        var movers = new Component[] { pipe, b5, circle, six, rect4, round };
        // Instantiate copies public fields, so each template at x -30 has its mover's settings and
        // is still expected to stay put.
        var templates = movers.Select(m => Object.Instantiate(m.gameObject, new Vector3(-30, 0, 0), Quaternion.Euler(0, 0, 0))).ToArray();

        // With three frames of 0.25 s at speed 1, pipe and b5 reach 0.75, a step past maxX 0.5;
        // the next three frames bring them back to 0. circle turns 40 degrees a second, 30 then
        // 60, without moving, and round goes left past minX and then lies at minX, 0.75 lower.
        Frames(3, 0.25f);
        Assert.Equal(new[] { (0.75f, 0f), (0.75f, 0f), (0f, 0f), (-4.52f, 0f), (0.25f, 0f), (-0.75f, 10f) }, movers.Select(At));
        Assert.Equal(30, circle.transform.rotation.eulerAngles.z);
        Frames(3, 0.25f);
        // Rounding to four places lets float sums compare equal to the decimals written.
        Assert.Equal(new[] { (0f, 0f), (0f, 0f), (0f, 0f), (-3.02f, 0f), (-0.5f, 0f), (-0.5f, 9.25f) },
            movers.Select(At).Select(p => ((float)System.Math.Round(p.Item1, 4), p.Item2)));
        Assert.Equal(60, circle.transform.rotation.eulerAngles.z);
        Assert.All(templates, t => Assert.Equal((-30f, 0f, 0f), (t.transform.position.x, t.transform.position.y, t.transform.rotation.eulerAngles.z)));
    }

    [Fact]
    public void stars_drop_puffs_every_starSpeed_but_templates_do_not()
    {
        // Puffs drop each starSpeed of 0.1 s: none after 0.09 s, one after 0.12 s, within 0.2 of
        // the star's x and at its y, and two after 0.24 s; the copy parked at x -30 drops none.
        var star = Obj("star", x: 1, y: 2).AddComponent<createPuffs>();
        (star.starSpeed, star.starPuff) = (0.1f, Obj("starPuff", x: -30));
        Object.Instantiate(star.gameObject, new Vector3(-30, 5, 0), Quaternion.Euler(0, 0, 0));
        Frames(3, 0.03f);
        Assert.Empty(Clones("starPuff"));
        Host.Frame(0.03f);
        var puff = Assert.Single(Clones("starPuff")).transform.position;
        Assert.InRange(puff.x, 0.8f, 1.2f);
        Assert.Equal(2, puff.y);
        Frames(4, 0.03f);
        Assert.Equal(2, Clones("starPuff").Length);
    }
}
