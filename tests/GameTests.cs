// Each test drives the player as a user does: load a scene, click its buttons, step its frames.
// All in one class, as the stand-in's state is static.
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests that check the beat's name set the static "Beat" preference before loading Rap, so the
/// order the tests run in doesn't change what they see.
/// </summary>
public class GameTests
{
    [Theory]
    [InlineData("MainMenu", "Create", "Create")]
    [InlineData("Create", "home", "MainMenu")]
    [InlineData("Rap", "Back", "Create")]
    public void ButtonOpensItsScene(string scene, string button, string opened)
    {
        Player player = new Player();
        player.Load(scene);
        // A zero-second frame clicks the button without moving Time or the coroutine's wait; the
        // scene changes only because Frame loads Application.levelToLoad at its end.
        player.Frame(0, button);
        Assert.Equal(opened, player.scene);
    }

    [Fact]
    public void QuitGameLogsAndEndsThePlayer()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // Main clicks the input lines one frame at a time and checks Application.quit before each
        // frame, so once the QuitGame click sets it, "Create" is never clicked and no Create
        // screen is printed.
        Console.SetIn(new StringReader("QuitGame\nCreate\n"));
        Player.Main();
        Assert.Contains("Game is exiting...", output.ToString());
        Assert.DoesNotContain("Create:", output.ToString());
    }

    [Fact]
    public void BeatPlaysAloneAndIsRemembered()
    {
        Player player = new Player();
        player.Load("Create");
        player.Frame(0, "beatz1");
        // Screen lists only the sources that play, so after beatz3 only audio3 shows; its clip is
        // null, so no length follows.
        player.Frame(0, "beatz3");
        Assert.Equal("Create: audio3 plays", player.Screen());
        Assert.Equal("audio3", PlayerPrefs.GetString("Beat"));
    }

    [Fact]
    public void ForwardOpensRapOnlyOnceABeatIsPicked()
    {
        Player player = new Player();
        player.Load("Create");
        // With no beat picked yet, forward leaves the scene as it is.
        player.Frame(0, "forward");
        Assert.Equal("Create", player.scene);
        player.Frame(0, "beatz2");
        player.Frame(0, "forward");
        Assert.Equal("Rap", player.scene);
    }

    [Fact]
    public void RapCountsDownThenPlaysTheBeatAndRecordsForItsLength()
    {
        PlayerPrefs.SetString("Beat", "audio2");
        Player player = new Player();
        player.Load("Rap");
        Rap rap = (Rap)player.script;
        // Each one-second frame lowers the coroutine's wait by 1, so the countdown moves one step
        // per frame from 4 to 1, and the fifth frame ends it.
        foreach (string count in new[] { "4", "3", "2", "1" })
        {
            player.Frame(1);
            Assert.Equal(count, rap.counter.text);
        }
        player.Frame(1);
        Assert.Equal("Rap: on audio2 plays time \"Not Recording\" title \"S T A R T  R A P I N G !\" counter \"\"", player.Screen());
        // The take's clip is the one Microphone.Start returns, whose length is the lengthSec it
        // got, here 205 for audio2.
        Assert.Equal(205, rap.GetComponent<AudioSource>().clip.length);
        player.Frame(0, "Back");
        Assert.False(Microphone.recording);
    }

    [Fact]
    public void TimeShowsTheSecondsSinceRecordingBegan()
    {
        Player player = new Player();
        player.Load("Rap");
        Rap rap = (Rap)player.script;
        // Five one-second frames put timeSinceLevelLoad at 5 with the countdown done; the
        // two-second frame brings it to 7, and the text shows the 2 seconds since.
        for (int i = 0; i < 5; i++)
        {
            player.Frame(1);
            Assert.Equal("Not Recording", rap.time.text);
        }
        player.Frame(2);
        Assert.Equal("2", rap.time.text);
    }

    [Fact]
    public void RecordStopsTheBeatAndPlaysTheTakeThenStartsOver()
    {
        PlayerPrefs.SetString("Beat", "audio4");
        Player player = new Player();
        player.Load("Rap");
        player.Frame(1);
        string counting = player.Screen();
        // A Record click during the countdown leaves the screen unchanged.
        player.Frame(0, "Record");
        Assert.Equal(counting, player.Screen());

        for (int i = 0; i < 4; i++)
        {
            player.Frame(1);
        }
        player.Frame(0, "Record");
        // The take is named Microphone because no device name was given, and it is 156 s long with
        // audio4.
        Assert.Equal("Rap: Rap plays (Microphone, 156 s) off email time \"Not Recording\" title \"S T A R T  R A P I N G !\" counter \"\"", player.Screen());
        Assert.False(Microphone.recording);
        // A third Record starts the countdown over.
        player.Frame(0, "Record");
        Assert.Equal("Rap: off time \"\" title \"R E C O R D I N G  I N\" counter \"\"", player.Screen());
    }

    [Fact]
    public void DownloadSendsAMailToTheRapper()
    {
        PlayerPrefs.SetString("Beat", "audio1");
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Player player = new Player();
        player.Load("Rap");
        for (int i = 0; i < 5; i++)
        {
            player.Frame(1);
        }
        player.Frame(0, "Record");
        player.Frame(0, "Download");
        // Only the URL is written: Screen is never printed here, and every clicked button exists,
        // so Frame prints no "No button" line.
        Assert.Equal("mailto:rapper@mail.example?subject=Email&body=from Unity&attachment=Microphone" + Environment.NewLine, output.ToString());
    }
}
