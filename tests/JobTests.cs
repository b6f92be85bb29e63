/*
 * Drives the scripts through Game.Run and Game.Frame. Each test rebuilds the scene and seeds the
 * random source with 1, so random draws repeat from run to run.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Vector3 = System.Numerics.Vector3;

// The engine's state is static, so all run in one class, one by one.
public class JobTests
{
    public JobTests()
    {
        Random.source = new System.Random(1);
        Game.Build();
    }

    static bool NoStarIn(int frames) => Enumerable.Range(0, frames).All(i => Game.Run("frames 1").EndsWith(" 0 stars"));

    static GameObject NextStar()
    {
        Game.stars.SetValueStar("true");
        // Steps up to 9999 frames until a star clone is the newest scene object, then returns the
        // newest object either way.
        for (var i = 0; i < 9999 && GameObject.scene.Last().name != "Star(Clone)"; i++)
            Game.Frame();
        return GameObject.scene.Last();
    }

    [Fact]
    public void MainCameraTurnsToLookAtItsTarget()
    {
        // After one frame the smoothed turn has just begun. After 60 more frames it matches what
        // the unsmoothed camera reaches in a single frame.
        Assert.Contains("<0.00, -0.05, 1.00>", Game.Run("frames 1"));
        Assert.Contains("<0.00, -0.32, 0.95>", Game.Run("frames 60"));
        Game.Build();
        Game.camSwitch.gameObject.GetComponent<CamRotation>().smoothRotation = false;
        Assert.Contains("<0.00, -0.32, 0.95>", Game.Run("frames 1"));
    }

    [Fact]
    public void OrientationPicksTheCameraAndButtonsPickOneOnASquareScreen()
    {
        var commands = new[] { "screen 480 800", "screen 800 480", "screen 600 600", "click myCam", "frames 1" };
        // The first letter of each reply names the shown camera: portrait gives myCam, landscape
        // and square give wideCam, and the myCam button switches it.
        Assert.Equal("mwwmm", string.Concat(commands.Select(c => Game.Run(c)[0])));
    }

    [Fact]
    public void TouchOverTheObjectSwapsItsTextureForAgo()
    {
        var other = new GameObject("Other");
        other.AddComponent<SphereCollider>();
        other.transform.position = new Vector3(3, 0, 0);
        GameObject.scene.Add(other);
        Game.Run("screen 800 480");
        // The wide camera faces +Z from z = -9. A touch 138 px right of center scales by
        // 2·tan30°/480 to 0.33 per unit of depth, which reaches x ≈ 3 at the other sphere, so the
        // ball's texture stays empty.
        Assert.Contains("texture ,", Game.Run("touch 538 240"));
        Assert.Contains("texture ago(Clone),", Game.Run("touch 400 240"));
    }

    [Fact]
    public void SpawnerPlacesCopiesAtHeightThreeWithinFourAndAHalf()
    {
        Game.Run("frames 1000");
        var copies = GameObject.scene.Where(g => g.name == "Cube(Clone)").Select(c => c.transform.position).ToArray();
        Assert.InRange(copies.Length, 3, 30);
        Assert.All(copies, p => Assert.True(p.y == 3 && p.x * p.x <= 4.5f * 4.5f && p.z * p.z <= 4.5f * 4.5f));
    }

    [Fact]
    public void StarsComeOnlyAfterTrueAndEachIsGoneOnePointTwoSecondsLater()
    {
        Assert.True(NoStarIn(2000));
        var star = NextStar();
        // A star lives 1.2 s, which is 72 frames at 1/60 s, so it is still present after 70 frames
        // and gone after 72.
        Game.Run("frames 70");
        Assert.Contains(star, GameObject.scene);
        Game.Run("frames 2");
        Assert.DoesNotContain(star, GameObject.scene);
        Game.Run("stars yes");
        Game.Run("frames 72");
        Assert.True(NoStarIn(2000));
    }

    [Fact]
    public void StarMovesOneUnitDownItsLocalYAndZAndKeepsScaleOnePointFive()
    {
        var star = NextStar().transform;
        var moved = star.position + star.rotation * new Vector3(0, -1, -1);
        Game.Frame();
        Assert.Equal(moved.ToString("F3"), star.position.ToString("F3"));
        Assert.Equal(new Vector3(1.5f), star.localScale);
    }
}
