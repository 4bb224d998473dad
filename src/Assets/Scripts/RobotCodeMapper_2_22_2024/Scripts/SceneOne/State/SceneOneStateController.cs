using UnityEngine;

public class SceneOneStateController : StateController
{
  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }

  /// <summary>
  /// Tags this controller as scene one, the same tag SceneOneSubGameController reports.
  /// </summary>
  public override ControllerType StateControllerType()
  {
    return ControllerType.SceneOne;
  }
}
