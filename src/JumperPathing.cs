/*
 * Cycles a per-body waypoint path: each Execute looks up the object named after the body plus
 * Path, advances on arrival, writes Target to working memory and sets the animator's Direction
 * from the target's side.
 */
using RAIN.Core;
using RAIN.Serialization;
using RAIN.Action;
using RAIN.Motion;
using UnityEngine;

[RAINAction]
public class JumperPathing : RAINAction {
	private int curIndex = 1;

	public JumperPathing() {
		actionName = "JumperPathing";
	}

	public override void Start(RAIN.Core.AI ai) {
		base.Start(ai);
	}

	public override ActionResult Execute(RAIN.Core.AI ai) {
		// The path is looked up again on every call, so only curIndex carries state between runs.
		GameObject goPath = GameObject.Find(ai.Body.name + "Path");
        Transform[] path = goPath.transform.GetComponentsInChildren<Transform>();

        if (Vector3.Distance(ai.Body.transform.position, path[curIndex].position) < 0.25f)
        {
            curIndex = curIndex + 1;
            if (curIndex >= path.Length)
            {
                curIndex = 1;
            }
        }

        ai.WorkingMemory.SetItem("Target", path[curIndex].position);
        // Direction is 0 for a waypoint strictly left of the body and 1 otherwise, using the
        // waypoint chosen above.
        if (path[curIndex].position.x < ai.Body.transform.position.x)
        {
            ai.Body.GetComponent<Animator>().SetFloat("Direction", 0);
        }
        else
        {
            ai.Body.GetComponent<Animator>().SetFloat("Direction", 1);
        }

		return ActionResult.SUCCESS;
	}

	public override void Stop(RAIN.Core.AI ai) {
		base.Stop(ai);
	}
}
