using UnityEngine;

/// <summary>
/// State controller for the start menu; currentState 1 means Start was pressed.
/// </summary>
public class StartStateController : StateController
{
  public override ControllerType StateControllerType()
  {
    return ControllerType.SceneStart;
  }

  // Start is called before the first frame update
  private void Start()
  {

  }

  // Update is called once per frame
  private void Update()
  {

  }
}
