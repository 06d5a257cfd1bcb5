/*
 * xUnit tests that drive each action with bodies and paths built by Program's helpers, checking
 * the Target it writes to working memory and the floats it sets on the Animator.
 */
using RAIN.Action;
using RAIN.Core;
using UnityEngine;
using Xunit;
using static Program;

// One class, so its tests run in turn: src/ finds paths by name.
public class ActionTests
{
    /// <summary>
    /// Places the body at x, runs one Execute and returns the x of the Target the action stored.
    /// </summary>
    private static float Step(RAINAction action, AI ai, float x)
    {
        ai.Body.transform.position.x = x;
        action.Execute(ai);
        return ai.WorkingMemory.GetItem<Vector3>("Target").x;
    }

    [Fact]
    public void AIPathWalksTheMarkersAndWrapsToTheFirst()
    {
        MakePath("Path", 2, -1, 3);
        AI ai = MakeBody("Walker");
        AIPath action = new();
        action.Start(ai);
        // Markers are visited in the order built, not by x: at 1.7 the target stays 2, at 1.9 it
        // moves on to -1, and from 3 it wraps back to 2.
        Assert.Equal(2, Step(action, ai, 1.7f));
        Assert.Equal(-1, Step(action, ai, 1.9f));
        Assert.Equal(3, Step(action, ai, -1));
        Assert.Equal(2, Step(action, ai, 3));
    }

    [Fact]
    public void AIMoveFacesTheTargetByX()
    {
        AI ai = MakeBody("Mover");
        AIMove action = new();
        foreach (float x in new float[] { -1, 1, 0 })
        {
            ai.WorkingMemory.SetItem("Target", new Vector3 { x = x, y = 5 });
            action.Execute(ai);
            // A target x of 0 counts as right, giving rotation 0 and speed 1.
            Assert.Equal(x < 0 ? 180 : 0, Animated(ai, "Rotation"));
            Assert.Equal(x < 0 ? -1 : 1, Animated(ai, "Speed"));
        }
    }

    [Fact]
    public void JumperPathingFollowsItsOwnPathAndSetsDirection()
    {
        MakePath("JumperPath", 2, -1, 3);
        AI ai = MakeBody("Jumper");
        JumperPathing action = new();
        Assert.Equal(2, Step(action, ai, 1.7f));
        Assert.Equal(1, Animated(ai, "Direction"));
        Assert.Equal(-1, Step(action, ai, 1.8f));
        Assert.Equal(0, Animated(ai, "Direction"));
        Assert.Equal(3, Step(action, ai, -1));
        Assert.Equal(2, Step(action, ai, 3));
    }
}
