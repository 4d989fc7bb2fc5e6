using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ScreenTests : Game
{
    static GameObject[] Panels(out flowControl flow)
    {
        flow = Obj("flow").AddComponent<flowControl>();
        var panels = new[] { Obj("splash"), Obj("home"), Obj("tutorial"), Obj("gameplay"), Obj("gameover") };
        (flow.splash, flow.home, flow.tutorial, flow.gameplay, flow.gameover) = (panels[0], panels[1], panels[2], panels[3], panels[4]);
        return panels;
    }

    static int ShownPanel(GameObject[] panels)
    {
        int shown = 0;
        for (int i = 0; i < panels.Length; i++)
            if (panels[i].activeSelf)
                shown = shown == 0 ? i + 1 : -1;
        return shown;
    }

    [Fact]
    public void J3_flow_shows_the_panel_of_loadnumber_then_of_each_change()
    {
        var panels = Panels(out _);
        PlayerPrefs.SetInt("loadnumber", 4);
        Host.Frame();
        Assert.Equal(4, ShownPanel(panels));
        Assert.Equal(0, PlayerPrefs.GetInt("loadnumber"));

        PlayerPrefs.SetInt("flowcontrol", 5);
        Host.Frame();
        Assert.Equal(4, ShownPanel(panels));
        PlayerPrefs.SetInt("changed", 1);
        Host.Frame();
        Assert.Equal(5, ShownPanel(panels));
    }
}
