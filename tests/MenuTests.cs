/*
 * Plays the menu scene and some level scenes through the Game helpers, checking that buttons act
 * between 0.36 s and 0.4 s after their click, that Play and Escape scroll the camera and that
 * sound and reset change saved preferences. It also covers the movie, the quit dialog, the
 * first-start hint, locked levels and the stars drawn from saved scores. Preferences start empty
 * for each test, so first-start behaviour shows up whenever a test opens the menu without setting
 * any.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void ButtonLoadsItsLevelAfterItsClick()
    {
        Open(1);
        // In level 1, Escape pauses, and (0, -1) is then the pause panel's menu button, whose
        // clicked sprite shows at once.
        Host.Escape();
        Wait(0.3f);
        Click(0, -1);
        Assert.Equal("PauseMenu_Clicked", Sprite("PauseMenu"));
        Wait(0.36f);
        Assert.Equal(1, Application.loadedLevel);
        Wait(0.04f);
        Assert.Equal(0, Application.loadedLevel);
        // In level 6, Escape loads the menu directly within 0.4 s.
        Open(6);
        Host.Escape();
        Wait(0.4f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void PlayScrollsToTheLevelsAndEscapeScrollsBack()
    {
        Open(0);
        var camera = Camera.main.transform;
        Click(0, 2.2f);
        Wait(0.36f);
        // The camera moves from x 0 to x 10 in one step, between 0.36 s and 0.4 s after Play.
        Assert.Equal(0, camera.position.x);
        Wait(0.04f);
        Assert.Equal(10, camera.position.x);
        Host.Escape();
        Wait(0.4f);
        Assert.Equal(0, camera.position.x);
    }

    [Fact]
    public void SoundTurnsOffAndComesBackAfterQuitting()
    {
        Open(0);
        Click(-2.5f, -1);
        // A stored "Volume" of 1 means sound off; the third click turns it off again, and quitting
        // stores 0, so sound is on at the next start.
        Assert.Equal(1, PlayerPrefs.GetInt("Volume"));
        Assert.Equal("Sound_Off", Sprite("Sound"));
        Assert.Equal("SoundText_Off", Sprite("SoundText"));
        Assert.True(Of<AudioSource>("Music").mute);
        Click(-2.5f, -1);
        Assert.Equal("Sound_On", Sprite("Sound"));
        Assert.False(Of<AudioSource>("Music").mute);
        Click(-2.5f, -1);
        Application.Quit();
        Assert.Equal(0, PlayerPrefs.GetInt("Volume"));
    }

    [Fact]
    public void ResetDeletesAllProgress()
    {
        PlayerPrefs.SetInt("Levels", 6);
        PlayerPrefs.SetInt("1", 2);
        Open(0);
        // (0, -1) on the menu is the reset button; the preferences are still there at 0.36 s and
        // gone by 0.4 s.
        Click(0, -1);
        Wait(0.36f);
        Assert.Equal(6, PlayerPrefs.GetInt("Levels"));
        Wait(0.04f);
        Assert.Equal(0, PlayerPrefs.GetInt("Levels"));
        Assert.Equal(0, PlayerPrefs.GetInt("1"));
        Assert.Equal(0, PlayerPrefs.GetInt("wave"));
        Open(0);
        // Reopened after the reset, the menu locks level 5 and shows the first-start hint again.
        Assert.Equal("Locked", Sprite("Level5"));
        Assert.True(Shown("Hint"));
    }

    [Fact]
    public void VideoPlaysAfterItsClick()
    {
        var screen = new StringWriter();
        var output = Console.Out;
        // Console output is captured to catch the movie line and is restored in the finally block,
        // so a failing assertion does not leave other tests writing into it.
        Console.SetOut(screen);
        try
        {
            Open(0);
            Click(2.5f, -1);
            Wait(0.36f);
            // Nothing is printed before the button's delay passes.
            Assert.Equal("", screen.ToString());
            Wait(0.04f);
        }
        finally
        {
            Console.SetOut(output);
        }
        Assert.Equal("movie: intro.mp4" + Environment.NewLine, screen.ToString());
    }

    static void AssertDialog(bool open)
    {
        foreach (var part in new[] { "QuitDialog", "QuitYes", "QuitNo", "QuitText" })
        {
            Assert.Equal(open, Shown(part));
        }
        // QuitText is checked only for being shown, since it takes no clicks.
        foreach (var box in new[] { "QuitDialog", "QuitYes", "QuitNo" })
        {
            Assert.Equal(open, Live(box));
        }
        foreach (var part in new[] { "QuitShade", "QuitFrame", "QuitYes", "QuitNo", "QuitText", "QuitIcon" })
        {
            Assert.Equal(open, Anim(part, "Quit"));
        }
    }

    [Fact]
    public void QuitAsksFirstThenQuitsOnYes()
    {
        Open(0);
        AssertDialog(false);
        // (0, 1) opens the dialog; Escape closes it, marking QuitYes with NoQuit, and opens it
        // again. No at (1, -0.5) closes it, and Yes at (-1, -0.5) quits between 0.36 s and 0.4 s.
        Click(0, 1);
        Wait(0.4f);
        AssertDialog(true);
        Host.Escape();
        Wait(0.4f);
        AssertDialog(false);
        Assert.True(Anim("QuitYes", "NoQuit"));
        Host.Escape();
        Wait(0.4f);
        AssertDialog(true);
        Click(1, -0.5f);
        Wait(0.4f);
        AssertDialog(false);
        Click(0, 1);
        Wait(0.4f);
        Click(-1, -0.5f);
        Wait(0.36f);
        Assert.False(Host.HasQuit);
        Wait(0.04f);
        Assert.True(Host.HasQuit);
    }

    [Fact]
    public void HintShowsOnlyAtTheFirstStart()
    {
        Open(0);
        Assert.True(Shown("Hint"));
        // The first start shows the hint and stores 1 under "wave"; the next start hides it and
        // stops the hand's animator.
        Assert.Equal(1, PlayerPrefs.GetInt("wave"));
        Open(0);
        Assert.False(Shown("Hint"));
        Assert.Equal(0, Of<Animator>("HintHand").speed);
    }

    [Fact]
    public void OpenLevelsTakeClicksAndLockedOnesDoNot()
    {
        Open(0);
        // With empty preferences the menu opens four levels; level 5 shows "Locked" and takes no
        // clicks.
        Assert.Equal(4, PlayerPrefs.GetInt("Levels"));
        Assert.Equal("Level4", Sprite("Level4"));
        Assert.True(Live("Level4"));
        Assert.Equal("Locked", Sprite("Level5"));
        Assert.False(Live("Level5"));
        Click(0, 2.2f);
        Wait(0.4f);
        // The clicks measure from the camera's centre, so after the scroll to x 10 they reach the
        // level buttons: the locked one at (0, -0.5) loads nothing in 1 s, and level 4 at (-2,
        // -0.5) loads between 0.26 s and 0.3 s.
        Click(0, -0.5f);
        Wait(1);
        Assert.Equal(0, Application.loadedLevel);
        Click(-2, -0.5f);
        Wait(0.26f);
        Assert.Equal(0, Application.loadedLevel);
        Wait(0.04f);
        Assert.Equal(4, Application.loadedLevel);
    }

    static int StarsOf(int level)
    {
        // Counts the shown renderers named LevelNStar1 to LevelNStar3 for level N.
        int shown = 0;
        for (int k = 1; k <= 3; k++)
        {
            shown += Shown("Level" + level + "Star" + k) ? 1 : 0;
        }
        return shown;
    }

    [Fact]
    public void StarsFollowTheBestScore()
    {
        PlayerPrefs.SetInt("1", 2);
        PlayerPrefs.SetInt("2", 1);
        PlayerPrefs.SetInt("16", 15);
        Open(0);
        // Levels 1 and 2 show their stored score plus one, level 3 with no score shows one and
        // level 4 none, and level 16's 15 gives two.
        Assert.Equal(3, StarsOf(1));
        Assert.Equal(2, StarsOf(2));
        Assert.Equal(1, StarsOf(3));
        Assert.Equal(0, StarsOf(4));
        Assert.Equal(2, StarsOf(16));
    }
}
