/*
 * Drives the fade and menu scripts with frames and clicks on an empty scene each time, and checks
 * the image alpha over a fade and whether a button or click spawns the fade, quits or loads a
 * scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class MenuTests : SceneTest
{
    // The fade starts from its own end whatever alpha the image had, and takes about a second.
    static void Fades<T>(float from) where T : Component, new()
    {
        var image = Add<Image>("Fade");
        image.color = new Color(0, 0, 0, .3f);
        image.gameObject.AddComponent<T>();
        Run(.01f, .01f);
        Assert.Equal(from, image.color.a);
        Run(.5f, .01f);
        Assert.Equal(.5f, image.color.a, .02f);
        Run(.6f, .01f);
        // After 1.11 s the alpha must be at least 1 from the start, so a fade from 1 ends at or
        // below 0.
        Assert.True(Math.Abs(image.color.a - from) >= 1);
    }

    [Fact]
    public void FadeInGoesFromOpaqueToClear() => Fades<FadeIn>(1);

    [Fact]
    public void FadeOutGoesFromClearToOpaque() => Fades<FadeOut>(0);

    [Fact]
    public void MenuButtonWithASceneNameFadesOutThenLoadsIt()
    {
        var menu = Add<MainMenuButtons>("Menu");
        menu.Fadeoutt = FadePrefab();
        menu.MenuButtons("Level1");
        FadesThenLoads("Level1");
    }

    [Fact]
    public void QuitButtonQuitsAndSpawnsNothing()
    {
        var menu = Add<MainMenuButtons>("Menu");
        menu.Fadeoutt = FadePrefab();
        menu.MenuButtons("quit");
        // Four seconds pass the 3 s that a load would wait after a fade spawns.
        Run(4);
        Assert.True(Application.quitRequested);
        Assert.Null(GameObject.Find("Fade(Clone)"));
        Assert.Null(SceneManager.loadedScene);
    }

    [Fact]
    public void ClickToContinueFadesThenLoadsTheScene()
    {
        var menu = Add<MenuTest>("Menu");
        (menu.Fade, menu.SceneToLoad) = (FadePrefab(), "Level1");
        Run(1);
        Assert.Null(GameObject.Find("Fade(Clone)"));
        // The click is read in the first frame FadesThenLoads runs, then cleared.
        Input.clicked = true;
        FadesThenLoads("Level1");
    }

    [Fact]
    public void BootLoadsTheMainMenu()
    {
        Add<loadmenu>("Boot");
        Run(.02f);
        Assert.Equal("MainMenu", SceneManager.loadedScene);
    }
}
