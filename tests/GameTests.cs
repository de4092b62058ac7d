using UnityEngine;
using Xunit;

// The jobs, through the example's scenes and the stand-in's frames; a typed line is a second.
public class GameTests
{
    static Host Play(params string[] lines)
    {
        var host = new Host();
        host.Type("play");
        foreach (var line in lines) host.Type(line);
        return host;
    }

    [Fact]
    public void BallRollsAtLeastVelocityminAndSteers()
    {
        var host = Play("");
        var rb = host.ball.rb;
        Assert.Equal(5, rb.velocity.z);
        host.Type("w");
        Assert.True(rb.velocity.z > 5);
        host.Type("s");
        Assert.Equal(5, rb.velocity.z);
        host.Type("a");
        // The third argument compares after rounding to three decimals, which allows for float
        // error gathered over 50 steps.
        Assert.Equal(-1, rb.velocity.x, 3);
        host.Type("d");
        Assert.Equal(0, rb.velocity.x, 3);
    }

    [Fact]
    public void CameraKeepsItsOffset()
    {
        var host = Play("d", "w");
        Assert.Equal("(0.0, 2.0, -6.0)", (host.cam.position - host.ball.transform.position).ToString());
    }

    [Fact]
    public void PickupRaisesForwardforceAndCountsInTheScore()
    {
        var host = Play("");
        Assert.Contains("bling", host.Type("")); // the collectable at z 10; a penalty of 30 from the 61st frame
        Assert.Equal(300, host.ball.movement.forwardforce);
        Assert.Equal($"{495 + (int)host.ball.transform.position.z + 100 - 30}", host.ball.score.text);
    }

    [Fact]
    public void PenaltyCountsOnlyFramesWhileTheScoreIsOverItBy30()
    {
        var host = Play();
        var ball = host.ball.transform;
        // Writing the position directly puts the ball far behind for two seconds, then back at z 0
        // for the last second.
        ball.position = new Vector3(10, 0, -500);
        host.Type("");
        host.Type("");
        ball.position = new Vector3(10, 0, 0);
        host.Type("");
        Assert.Equal($"{495 + (int)ball.position.z}", host.ball.score.text);
    }

    [Fact]
    public void ObstacleEndsTheRunThenLoadsMenu()
    {
        var host = Play("", "", "", "", "");
        Assert.Matches(@"oof final \d+ image 0.3 image2 0$", host.Type("")); // the hit, at z 29
        Assert.False(host.ball.movement.enabled);
        Assert.Equal(10, host.ball.rb.velocity.y, 3);
        Assert.EndsWith("image2 0", host.Type(""));
        Assert.EndsWith("image2 0.7", host.Type(""));
        host.Type("");
        Assert.Equal("Level", host.scene);
        host.Type("");
        Assert.Equal("Menu", host.scene);
    }

    [Fact]
    public void FinishLoadsWin()
    {
        // The d and a lines shift the ball sideways past the obstacle at x 0, z 30, then back to x
        // 0 before the finish at z 50.
        Assert.Equal("win", Play("", "", "d", "", "a", "", "a", "", "d", "").scene);
    }

    [Fact]
    public void ButtonsPlayAndQuit()
    {
        Assert.Equal("Level", Play().scene);
        new Host().Type("quit");
        Assert.True(Application.hasQuit);
    }
}
