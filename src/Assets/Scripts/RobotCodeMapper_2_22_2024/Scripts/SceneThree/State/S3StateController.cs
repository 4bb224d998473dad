using UnityEngine;

public class S3StateController : StateController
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
  /// Tags this controller as scene three, matching S3SubGameController.
  /// </summary>
  public override ControllerType StateControllerType()
  {
    return ControllerType.SceneThree;
  }
}
