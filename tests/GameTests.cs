/*
 * Drives the game through Host.Run just as lines of input would, then checks the scene's objects,
 * the saved ints and the shown ad. The constructor restarts the host, so each test begins at time
 * zero in a freshly built scene. The helpers look an object up by name in the open scene and read
 * one component or flag from it. Each frame is Host.Step long, so a frame count is a time in
 * eighths of a second.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// Each test plays the scene as the start builds it, from a fresh engine.
public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this restart runs before every one of them.
    /// </summary>
    public GameTests() => Host.Start();

    static void Run(params string[] lines) => Array.ForEach(lines, Host.Run);
    static T Get<T>(string name) => Host.Find(name).GetComponent<T>();
    static Vector2 Velocity(string name) => Get<Rigidbody2D>(name).velocity;
    static string Text(string name) => Get<Text>(name).text;
    static bool Active(string name) => Host.Find(name).activeSelf;
    /// <summary>
    /// Only objects in the scene are counted, so the shot prefab never adds to this number.
    /// </summary>
    static int Count(string name) => Engine.objects.FindAll(o => o.name == name).Count;

    [Fact]
    public void BannerPlacementIsShown()
    {
        Run("frames 1");
        Assert.Equal("banner", Advertisement.shown);
    }

    [Fact]
    public void SkyIsAnEvenMixAtFourAndAHalfSeconds()
    {
        // 36 frames of 0.125 seconds make 4.5 seconds; the expected color is the midpoint of red
        // (1, 0, 0) and blue (0, 0, 1).
        Run("frames 36");
        Assert.Equal(CameraClearFlags.SolidColor, Get<Camera>("camera").clearFlags);
        Assert.Equal(new Color(0.5f, 0, 0.5f), Get<Camera>("camera").backgroundColor);
    }

    [Fact]
    public void StartButtonBuildsTheSceneAgain()
    {
        var player = Host.Find("player");
        Run("press start inicio");
        Assert.NotSame(player, Host.Find("player"));
    }

    [Fact]
    public void ShotFliesUpAndIsRemovedByTheBalloonAndByAMissWithAnAd()
    {
        // GetKeyDown is true only in the first of these two frames, because Input.EndFrame clears
        // the pressed set after each frame.
        Run("down W", "frames 2", "up W");
        Assert.Equal(new Vector2(0, 10), Velocity("shot(Clone)"));
        Run("touch shot(Clone) balloon", "frames 1", "down W", "frames 1");
        Assert.Equal(1, Count("shot(Clone)"));
        Run("touch shot(Clone) miss", "frames 1");
        Assert.Equal(0, Count("shot(Clone)"));
        Assert.Equal("video", Advertisement.shown);
    }

    [Fact]
    public void ShotInTheMissZoneShowsTheGameOverPanel()
    {
        Run("down W", "frames 1", "touch shot(Clone) miss");
        Assert.True(Active("panel"));
        Assert.False(Active("spawner") || Active("controls") || Active("hud"));
    }

    [Fact]
    public void PlayerWalksJumpsTakesCoinsAndLogsContacts()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        Run("down D", "frames 1", "up D");
        Assert.Equal(new Vector2(5, 0), Velocity("player"));
        Run("press player esqued", "frames 1", "press player esqueds", "down Space", "frames 1");
        Assert.Equal(new Vector2(0, 8), Velocity("player"));
        Run("trigger player coin", "touch player ground", "frames 1");
        Assert.Equal(0, Count("coin"));
        Assert.Contains("simmuedas", log.ToString());
        Assert.Contains("simchau", log.ToString());
    }

    [Fact]
    public void MusicToggleSwitchesEachSettingsObjects()
    {
        Run("frames 1", "press music musica1", "frames 1");
        Assert.Equal(new[] { true, false, true, false }, new[] { Active("music1"), Active("music2"), Active("music3"), Active("music4") });
    }

    [Fact]
    public void RecordTextsShowTheSavedRecord()
    {
        PlayerPrefs.SetInt("record", 7);
        Run("frames 1");
        Assert.Equal("7 7", Text("record1") + " " + Text("record2"));
    }

    [Fact]
    public void HitsScoreAndRestartZeroesAndRestores()
    {
        Run("down W", "frames 1", "touch shot(Clone) balloon", "touch shot(Clone) miss", "frames 1");
        Assert.Equal("1 1", Text("score1") + " " + Text("score2"));
        Run("press balloon zeraospons", "frames 1");
        Assert.Equal("0 0", Text("score1") + " " + Text("score2"));
        Assert.False(Active("panel"));
        Assert.True(Active("spawner") && Active("controls") && Active("hud"));
    }

    [Fact]
    public void SpinnerTurnsTheCubeEveryFrame()
    {
        Run("frames 2");
        // Each frame adds 1 + 90 × 0.125 = 12.25 degrees about z, so two frames give 24.5.
        Assert.Equal(new Vector3(0, 0, 2 * (1 + 90 * Host.Step)), Host.Find("cube").transform.rotation.eulerAngles);
    }

    [Fact]
    public void WAndTheClickSpawnButOnlyTheClickHidesTheHint()
    {
        Run("down W", "frames 1");
        Assert.Equal(new Vector3(0, -3, 0), Host.Find("shot(Clone)").transform.position);
        Assert.True(Active("hint"));
        Run("click", "frames 1");
        Assert.Equal(2, Count("shot(Clone)"));
        Assert.False(Active("hint"));
    }

    [Fact]
    public void RecordIsSavedOnlyWhenBeatenAndOutlivesRestarts()
    {
        PlayerPrefs.SetInt("record", 2);
        Run("down W", "frames 1", "touch shot(Clone) balloon", "touch shot(Clone) balloon");
        Assert.Equal(2, PlayerPrefs.GetInt("record"));
        // Two hits make 2, which does not beat the saved 2; the third hit makes 3 and is saved.
        // Rebuilding the scene keeps it, because loading a scene unloads only the engine's
        // objects, removals and coroutines, not PlayerPrefs.
        Run("touch shot(Clone) balloon", "press balloon zeraospons", "touch shot(Clone) balloon", "press start inicio");
        Assert.Equal(3, PlayerPrefs.GetInt("record"));
    }

    [Fact]
    public void JumpButtonActsOnlyOnGroundAndOtherTagsAreIgnored()
    {
        // The jump is pressed before any ground contact, and each contact here pairs objects that
        // the test expects to ignore each other.
        Run("down W", "frames 1", "press player puloss", "touch player coin", "touch player balloon", "touch player miss",
            "touch shot(Clone) ground", "frames 1");
        Assert.Equal(new Vector2(0, 0), Velocity("player"));
        Assert.Equal("0", Text("score1"));
        Assert.False(Active("panel"));
        Assert.Equal(1, Count("shot(Clone)"));
        Run("touch player ground", "frames 1");
        Assert.Equal(new Vector2(0, 8), Velocity("player"));
        Run("untouch player ground", "down D", "frames 1");
        Assert.Equal(new Vector2(5, 0), Velocity("player"));
    }

    [Fact]
    public void ShotIsRemovedDestoSecondsAfterItStarts()
    {
        // The clone made in frame 1 is not in that frame's snapshot of objects, so it first gets
        // Start in frame 2, at 0.25 seconds. Two seconds later is 2.25 seconds, which is the end
        // of frame 18.
        Run("down W", "frames 17");
        Assert.Equal(1, Count("shot(Clone)"));
        Run("frames 1");
        Assert.Equal(0, Count("shot(Clone)"));
    }
}
