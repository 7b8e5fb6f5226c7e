/*
 * Tests the ball program with xUnit: one test steps the shared static Program.ball through
 * render_ball and checks that it bounces and changes color, and the other checks that ball_rec's
 * == and != compare every field. Only the bounce test sets up modules and screen settings before
 * it draws.
 */
using System.Drawing;
using BallBounce;
using Xunit;

public class ProgramTests
{
    /// <summary>
    /// Steps the shared Program.ball rather than a copy, so later calls continue from where earlier
    /// ones stopped.
    /// </summary>
    static ball_rec Render(int times)
    {
        for (int i = 0; i < times; i++)
            Program.render_ball();
        return Program.ball;
    }

    [Fact]
    public void BallBouncesOffSideWallAndFloor()
    {
        Program.InitializeModules();
        Program.SetScreenSettings();
        Program.ball = new ball_rec { X = 50, Y = 70, HorizontalSpeed = 2, VerticalSpeed = 1, color = Color.Red };

        // Fifty-six steps at speed 2 would take X from 50 to 162 with no turn, so 158 with speed
        // -2 shows a reversal.
        var side = Render(56);
        Assert.Equal(158, side.X);
        Assert.Equal(-2, side.HorizontalSpeed);
        Assert.NotEqual(Color.Red, side.color);

        // Starts from the state left by the first Render: 71 steps at speed 1 would take Y from 70
        // to 141, so 139 with speed -1 shows a bounce.
        var floor = Render(15);
        Assert.Equal(139, floor.Y);
        Assert.Equal(-1, floor.VerticalSpeed);
        Assert.NotEqual(side.color, floor.color);
    }

    [Fact]
    public void BallsDifferInEveryField()
    {
        var ball = new ball_rec { X = 1, Y = 2, HorizontalSpeed = 3, VerticalSpeed = 4, color = Color.Red };
        var copy = ball;
        Assert.True(ball == copy);
        Assert.False(ball != copy);

        // Each element differs from ball in exactly one field, so a comparison that skipped any
        // field would fail.
        var changed = new[] { ball, ball, ball, ball, ball };
        changed[0].X = 9;
        changed[1].Y = 9;
        changed[2].HorizontalSpeed = 9;
        changed[3].VerticalSpeed = 9;
        changed[4].color = Color.Blue;
        foreach (var other in changed)
        {
            Assert.False(ball == other);
            Assert.True(ball != other);
        }
    }
}
