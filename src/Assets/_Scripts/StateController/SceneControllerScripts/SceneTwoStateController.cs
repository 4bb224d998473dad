/*
 * Identifies this state controller as the scene-two kind through ControllerType.SceneTwo.
 */
using UnityEngine;

public class SceneTwoStateController : StateController
{
    public override ControllerType StateControllerType()
    {
            return ControllerType.SceneTwo;
    }
}
