/*
 * Start-menu controller. HandleSetUpContext keeps the animator, game windows, state controller and
 * level loader, but not the blur windows argument. HandleStateProgression loads the next scene
 * when currentState is 1, and HandleMenuInteractions opens gameWindows[0]; the camera, computer
 * and animator hooks do nothing.
 */
using UnityEngine;

public class StartGameController : SubGameController
{
  private BlurWindow[] blurWindows;
  private Window[] gameWindows;

  private StartStateController stateController;
  private Animator animator;
  private LevelLoader levelLoader;

  public override void HandleSetUpContext(Animator animator, Window[] blurWindows, Window[] gameWindows, StateController stateController, LevelLoader levelLoader)
  {
    this.animator = animator;
    this.gameWindows = gameWindows;
    this.stateController = (StartStateController)stateController;
    this.levelLoader = levelLoader;
  }

  public override void HandleStateProgression()
  {
    // StartOptionsWindow adds one before calling this, so the first Start press moves 0 to 1 and
    // loads. Values above 1 fall to default and do nothing.
    switch (stateController.currentState)
    {
      case 0:
        break;
      case 1:
        levelLoader.LoadNextScene();
        break;
      default:
        break;
    }
  }

  // ! The start menu has no camera or computer
  public override void HandleSwitchCameras()
  {

  }

  public override void HandleComputerInteractions()
  {

  }

  public override void HandleSetUpAnimator()
  {

  }

  public override void HandleMenuInteractions()
  {
    gameWindows[0].gameObject.SetActive(true);
  }

  public override ControllerType SubGameControllerType()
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
