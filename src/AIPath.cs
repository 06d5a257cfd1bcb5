/*
 * Walks the AI along the children of the scene object named Path and writes the current waypoint
 * to the Target key that AIMove reads; the waypoint index persists between Execute calls.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Animation;
using RAIN.Action;

[RAINAction]
public class AIPath : RAINAction
{
    private Transform[] path;
    private int curTarget = 1;
    private bool up = true;

    public AIPath()
    {
        actionName = "AIPath";
    }

    public override void Start(RAIN.Core.AI ai)
    {
        base.Start(ai);
        GameObject goPath = GameObject.Find("Path");
        // GetComponentsInChildren also returns the Path object's own transform at index 0, so
        // waypoints start at 1 and wrapping returns to 1.
        path = goPath.transform.GetComponentsInChildren<Transform>();
    }

    public override ActionResult Execute(RAIN.Core.AI ai)
    {
        // Within 0.2 units the next waypoint is chosen; with three children, Length is 4 and the
        // index cycles 1, 2, 3, 1.
        if (Vector3.Distance(ai.Body.transform.position, path[curTarget].position) < 0.2f)
        {
            curTarget = curTarget + 1;
            if (curTarget == path.Length)
            {
                curTarget = 1;
            }
        }

        ai.WorkingMemory.SetItem("Target", path[curTarget].position);

        return ActionResult.SUCCESS;
    }

    public override void Stop(RAIN.Core.AI ai)
    {
        base.Stop(ai);
    }
}
