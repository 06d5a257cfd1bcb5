/*
 * Turns the working-memory Target into animator parameters on each Execute: the body faces and
 * moves left when the target lies to its left, otherwise right.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Action;

[RAINAction]
public class AIMove : RAINAction
{
    public AIMove()
    {
        actionName = "AIMove";
    }

    public override void Start(RAIN.Core.AI ai)
    {
        base.Start(ai);
    }

    public override ActionResult Execute(RAIN.Core.AI ai)
    {
        // calculate the direction to move
        if (ai.WorkingMemory.GetItem<Vector3>("Target").x <  ai.Body.transform.position.x) {
            ai.Body.gameObject.GetComponent<Animator>().SetFloat("Rotation", 180);
            ai.Body.gameObject.GetComponent<Animator>().SetFloat("Speed", -1);
        } else {
            ai.Body.gameObject.GetComponent<Animator>().SetFloat("Rotation", 0);
            ai.Body.gameObject.GetComponent<Animator>().SetFloat("Speed", 1);
        }
        return ActionResult.SUCCESS;
    }

    public override void Stop(RAIN.Core.AI ai)
    {
        base.Stop(ai);
    }
}
