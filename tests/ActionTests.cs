using RAIN.Action;
using RAIN.Core;
using UnityEngine;
using Xunit;

// One class, so that its tests run one after another: src/ finds each path by name.
public class ActionTests
{
    private static void MakePath(string name, params float[] xs)
    {
        GameObject path = new GameObject(name);
        foreach (float x in xs)
        {
            GameObject marker = new GameObject(name + x);
            marker.transform.position = new Vector3(x, 0, 0);
            marker.transform.SetParent(path.transform);
        }
    }

    private static AI MakeBody(string name)
    {
        GameObject body = new GameObject(name);
        body.AddComponent<Animator>();
        return new AI { Body = body };
    }

    private static float Step(RAINAction action, AI ai, float x)
    {
        ai.Body.transform.position = new Vector3(x, 0, 0);
        action.Execute(ai);
        return ai.WorkingMemory.GetItem<Vector3>("Target").x;
    }

    private static float Animated(AI ai, string name)
    {
        return ai.Body.GetComponent<Animator>().GetFloat(name);
    }

    [Fact]
    public void AIPathWalksTheMarkersAndWrapsToTheFirst()
    {
        MakePath("Path", 2, -1, 3);
        AI ai = MakeBody("Walker");
        AIPath action = new AIPath();
        action.Start(ai);
        Assert.Equal(2, Step(action, ai, 0));
        Assert.Equal(2, Step(action, ai, 1.7f));
        Assert.Equal(-1, Step(action, ai, 1.9f));
        Assert.Equal(3, Step(action, ai, -1));
        Assert.Equal(2, Step(action, ai, 3));
    }

    [Fact]
    public void AIMoveFacesTheTargetByX()
    {
        AI ai = MakeBody("Mover");
        AIMove action = new AIMove();
        action.Start(ai);
        foreach (float x in new float[] { -1, 1, 0 })
        {
            ai.WorkingMemory.SetItem("Target", new Vector3(x, 5, 0));
            action.Execute(ai);
            Assert.Equal(x < 0 ? 180 : 0, Animated(ai, "Rotation"));
            Assert.Equal(x < 0 ? -1 : 1, Animated(ai, "Speed"));
        }
    }

    [Fact]
    public void JumperPathingFollowsItsOwnPathAndSetsDirection()
    {
        MakePath("JumperPath", 2, -1, 3);
        AI ai = MakeBody("Jumper");
        JumperPathing action = new JumperPathing();
        action.Start(ai);
        Assert.Equal(2, Step(action, ai, 0));
        Assert.Equal(1, Animated(ai, "Direction"));
        Assert.Equal(2, Step(action, ai, 1.7f));
        Assert.Equal(-1, Step(action, ai, 1.8f));
        Assert.Equal(0, Animated(ai, "Direction"));
        Assert.Equal(3, Step(action, ai, -1));
        Assert.Equal(2, Step(action, ai, 3));
    }
}
