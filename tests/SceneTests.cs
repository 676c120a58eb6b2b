/*
 * Drives the scene through Scene.Run as the console loop would, and checks the status reports it
 * returns. The scene is loaded once into a static field, so all tests share one scene and one
 * frame clock, and a test sees whatever earlier runs left behind.
 */
using UnityEngine;
using Xunit;

// One class, as the scene is static.
public class SceneTests
{
    static readonly string start = Scene.Load(1000);

    [Fact]
    public void StartupHidesCursorAndScalesHelp() =>
        Assert.StartsWith("cursor Locked, visible False; help scale 0.5\n", start);

    [Fact]
    public void FirstKeyRemovesHelpAndEscapeQuits()
    {
        Assert.Contains("help scale gone", Scene.Run("Enter"));
        Scene.Run("Escape");
        Assert.True(Application.quit);
    }

    [Fact]
    public void RodsSpinTheirMillsAndTheFourthLaunches()
    {
        var sails = GameObject.Find("Sails1").transform;
        Assert.Contains("rods 4", Scene.Run("Rod1a by Rod2a"));
        Assert.Matches("muted False\n.*muted True\nrods 3", Scene.Run("Rod1a"));
        var angle = sails.eulerAngles.Y;
        Scene.Run("9");
        // The 90 frames of "9" must add 3600 degrees, 40 per frame; this relies on the stub's
        // unwrapped angles.
        Assert.InRange(sails.eulerAngles.Y - angle, 3599.9f, 3600.1f);
        var still = GameObject.Find("Sails2").transform.eulerAngles.Y;
        Assert.InRange(still, -2.001f, 2.001f);
        Assert.NotEqual(0, still);
        foreach (var line in new[] { "Rod1b", "Rod2a", "Rod2b" })
            Scene.Run(line);
        Assert.EndsWith("height 0, gravity 2, music False", Scene.Run("2"));
        Assert.EndsWith("height 1, gravity 0, music True", Scene.Run("1"));
    }
}
