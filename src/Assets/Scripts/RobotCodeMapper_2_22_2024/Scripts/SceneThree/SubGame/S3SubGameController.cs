/*
 * Runs scene three's story flow for a SubGameController host, sharing stateController.currentState
 * with the windows. Each blur-window handler pages through story panels using the inherited
 * CurrentPage. On the last page it points the camera at the laptop and adds one to the state. All
 * except HandleExpoBlurOnClick then request a circle wipe, passing HandleStateProgression as the
 * callback, which opens the next window for the new state. Keyboard handlers switch the camera and
 * open or close the laptop window.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class S3SubGameController : SubGameController
{
  private S3BlurWindow[] blurWindows;
  private Window[] gameWindows;

  private S3StateController stateController;
  private Animator animator;
  private LevelLoader levelLoader;
  /// <summary>
  /// Separate animator for the word cloud, driven only by the 'Start' and 'End' triggers in
  /// HandleEndBlurOnClick.
  /// </summary>
  public Animator cloudWordle;

  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {
    // AnimatorStateChange already calls HandleComputerInteractions, so it runs twice per frame.
    // The second pass changes nothing more, because 'i' only activates and 'escape' needs the
    // window still active.
    AnimatorStateChange();
    HandleComputerInteractions();
  }

  S3BlurWindow HandleCastWindows(Window window)
  {
    return (S3BlurWindow)window;
  }

  public void AnimatorStateChange()
  {
    this.gameObject.SetActive(true);
    HandleComputerInteractions();
    HandleSwitchCameras();
  }

  public void HandleExpoBlurOnClick()
  {
    // Closing this first blur window sets the laptop view and clears IsAwake, which lets 'c'
    // camera cycling begin. It requests no wipe, so no progression runs from here.
    if (this.CurrentPage == blurWindows[0].storyPanels.Length)
    {
      blurWindows[0].gameObject.SetActive(false);
      animator.SetBool("IsLookingAtLaptop", true);
      animator.SetBool("IsLookingAtDesk", false);
      animator.SetBool("IsLookingAtWhiteBoard", false);
      animator.SetBool("IsLookingAtPortraits", false);
      animator.SetBool("IsAwake", false);
      // Moves state 0 to 1; state 1 has no action in HandleStateProgression.
      stateController.currentState++;
      this.CurrentPage = 1;
    }
    else if (this.CurrentPage < blurWindows[0].storyPanels.Length)
    {

      Debug.Log("Begin CurrentPage: " + this.CurrentPage);
      // Page n shows panel n-1. With 4 panels, clicks on pages 1 to 3 hide the current panel, show
      // the next one and post-increment; the click on page 4 closes the window.
      blurWindows[0].storyPanels[this.CurrentPage - 1].SetActive(false);
      blurWindows[0].storyPanels[this.CurrentPage++].SetActive(true);
      Debug.Log("End CurrentPage: " + this.CurrentPage);
    }
  }

  public void HandleStoryBlurOnClick()
  {
    if (this.CurrentPage == blurWindows[1].storyPanels.Length)
    {
      blurWindows[1].gameObject.SetActive(false);
      animator.SetBool("IsLookingAtLaptop", true);
      animator.SetBool("IsLookingAtDesk", false);
      animator.SetBool("IsLookingAtWhiteBoard", false);
      animator.SetBool("IsLookingAtPortraits", false);
      animator.SetBool("IsAwake", false);
      stateController.currentState++;
      this.CurrentPage = 1;

      // The story window opens at state 2, so this moves 2 to 3, and the callback opens
      // blurWindows[2], handled by HandleHackingBlurOnClick.
      levelLoader.HandleCircleWipeTransition(HandleStateProgression);
    }
    else if (this.CurrentPage < blurWindows[1].storyPanels.Length)
    {
      Debug.Log("Begin CurrentPage: " + this.CurrentPage);
      blurWindows[1].storyPanels[this.CurrentPage - 1].SetActive(false);
      blurWindows[1].storyPanels[this.CurrentPage++].SetActive(true);
      Debug.Log("End CurrentPage: " + this.CurrentPage);
    }
  }

  public void HandleSuccessBlurOnClick()
  {
    if (this.CurrentPage == blurWindows[3].storyPanels.Length)
    {
      blurWindows[3].gameObject.SetActive(false);
      animator.SetBool("IsLookingAtLaptop", true);
      animator.SetBool("IsLookingAtDesk", false);
      animator.SetBool("IsLookingAtWhiteBoard", false);
      animator.SetBool("IsLookingAtPortraits", false);
      animator.SetBool("IsAwake", false);
      stateController.currentState++;
      this.CurrentPage = 1;
      // Opened at state 5; the step to 6 makes progression swap gameWindows[4] for gameWindows[5].
      levelLoader.HandleCircleWipeTransition(HandleStateProgression);
    }
    else if (this.CurrentPage < blurWindows[3].storyPanels.Length)
    {
      Debug.Log("Begin CurrentPage: " + this.CurrentPage);
      blurWindows[3].storyPanels[this.CurrentPage - 1].SetActive(false);
      blurWindows[3].storyPanels[this.CurrentPage++].SetActive(true);
      Debug.Log("End CurrentPage: " + this.CurrentPage);
    }
  }

  public void HandleEndBlurOnClick()
  {
    if (this.CurrentPage == blurWindows[4].storyPanels.Length)
    {
      blurWindows[4].gameObject.SetActive(false);
      // 'End' pairs with the 'Start' trigger sent at page 10. This step moves 7 to 8, and
      // progression opens gameWindows[6].
      cloudWordle.SetTrigger("End");
      animator.SetBool("IsLookingAtLaptop", true);
      animator.SetBool("IsLookingAtDesk", false);
      animator.SetBool("IsLookingAtWhiteBoard", false);
      animator.SetBool("IsLookingAtPortraits", false);
      animator.SetBool("IsAwake", false);
      stateController.currentState++;
      this.CurrentPage = 1;
      levelLoader.HandleCircleWipeTransition(HandleStateProgression);
    }
    else if (this.CurrentPage < blurWindows[4].storyPanels.Length)
    {
      // Fires only if the window has more than 10 panels: the click on page 10 starts the word
      // cloud as it hides panel index 9 and shows panel index 10.
      if (this.CurrentPage == 10)
      {
        cloudWordle.SetTrigger("Start");
      }

      Debug.Log("Begin CurrentPage: " + this.CurrentPage);
      blurWindows[4].storyPanels[this.CurrentPage - 1].SetActive(false);
      blurWindows[4].storyPanels[this.CurrentPage++].SetActive(true);
      Debug.Log("End CurrentPage: " + this.CurrentPage);
    }
  }

  public void HandleHackingBlurOnClick()
  {
    if (this.CurrentPage == blurWindows[2].storyPanels.Length)
    {
      levelLoader.HandleCircleWipeTransition(HandleStateProgression);
      blurWindows[2].gameObject.SetActive(false);
      animator.SetBool("IsLookingAtLaptop", true);
      animator.SetBool("IsLookingAtDesk", false);
      animator.SetBool("IsLookingAtWhiteBoard", false);
      animator.SetBool("IsLookingAtPortraits", false);
      animator.SetBool("IsAwake", false);
      stateController.currentState++;
      this.CurrentPage = 1;
    }
    else if (this.CurrentPage < blurWindows[2].storyPanels.Length)
    {
      blurWindows[2].storyPanels[this.CurrentPage - 1].SetActive(false);
      blurWindows[2].storyPanels[this.CurrentPage++].SetActive(true);
    }
  }

  public void HandleBreakBlurOnClick()
  {
    if (this.CurrentPage == blurWindows[5].storyPanels.Length)
    {
      levelLoader.HandleCircleWipeTransition(HandleStateProgression);
      animator.SetBool("IsLookingAtLaptop", true);
      animator.SetBool("IsLookingAtDesk", false);
      animator.SetBool("IsLookingAtWhiteBoard", false);
      animator.SetBool("IsLookingAtPortraits", false);
      animator.SetBool("IsAwake", false);
      stateController.currentState++;
      this.CurrentPage = 1;
    }
    else if (this.CurrentPage < blurWindows[5].storyPanels.Length)
    {
      blurWindows[5].storyPanels[this.CurrentPage - 1].SetActive(false);
      blurWindows[5].storyPanels[this.CurrentPage++].SetActive(true);
    }
  }

  public override void HandleComputerInteractions()
  {
    // Only in the laptop view: 'i' opens gameWindows[1], and 'escape' closes it if it is open.
    if (animator.GetBool("IsLookingAtLaptop") && Input.GetKeyDown("i"))
    {
      gameWindows[1].gameObject.SetActive(true);
    }
    if (
    animator.GetBool("IsLookingAtLaptop")
    && gameWindows[1].gameObject.activeSelf
    && Input.GetKeyDown("escape")
    )
    {
      gameWindows[1].gameObject.SetActive(false);
    }
  }

  public override void HandleMenuInteractions()
  {
    gameWindows[0].gameObject.SetActive(true);
  }

  public override void HandleSetUpAnimator()
  {
    animator.SetBool("IsLookingAtDesk", false);
    animator.SetBool("IsLookingAtLaptop", false);
    animator.SetBool("IsLookingAtPortraits", false);
    animator.SetBool("IsLookingAtWhiteBoard", false);
    animator.SetBool("IsAwake", true);
  }

  public override void HandleSetUpContext(
  Animator animator,
  Window[] blurWindows,
  Window[] gameWindows,
  StateController stateController,
  LevelLoader levelLoader
  )
  {
    // Array.ConvertAll runs HandleCastWindows on each element; any window that is not an
    // S3BlurWindow throws InvalidCastException.
    S3BlurWindow[] castWindows = System.Array.ConvertAll(blurWindows, new System.Converter<Window, S3BlurWindow>(HandleCastWindows));

    this.animator = animator;
    this.blurWindows = castWindows;
    this.gameWindows = gameWindows;
    this.stateController = (S3StateController)stateController;
    this.levelLoader = levelLoader;
    // Starts in the awake view, where 'c' does nothing until a blur handler clears IsAwake.
    HandleSetUpAnimator();
  }

  public override void HandleStateProgression()
  {
    // blurWindows[1] opens at state 2, [2] at 3, [3] at 5, [4] at 7 and [5] at 9. The handler that
    // finishes each window adds one, so 2 leads to 3, 3 to 4 (gameWindows[3]), 5 to 6, 7 to 8, and
    // 9 to 10, which loads the next scene. States 0, 1 and any other value do nothing.
    switch (stateController.currentState)
    {
      case 0:
        break;

      case 1:
        break;

      case 2:
        gameWindows[2].gameObject.SetActive(true);
        blurWindows[1].gameObject.SetActive(true);
        break;

      case 3:
        blurWindows[2].gameObject.SetActive(true);
        break;

      case 4:
        gameWindows[3].gameObject.SetActive(true);
        break;

      case 5:
        blurWindows[3].gameObject.SetActive(true);
        break;

      case 6:
        gameWindows[4].gameObject.SetActive(false);
        gameWindows[5].gameObject.SetActive(true);
        break;

      case 7:
        blurWindows[4].gameObject.SetActive(true);
        break;

      case 8:
        gameWindows[6].gameObject.SetActive(true);
        break;

      case 9:
        blurWindows[5].gameObject.SetActive(true);
        break;

      case 10:
        levelLoader.LoadNextScene();
        break;
      default:
        break;
    }
  }

  public override void HandleSwitchCameras()
  {
    // 'i' moves from the whiteboard to the portraits and 'escape' moves back.
    if (animator.GetBool("IsLookingAtWhiteBoard") && Input.GetKeyDown("i"))
    {
      animator.SetBool("IsLookingAtPortraits", true);
      animator.SetBool("IsLookingAtWhiteBoard", false);
    }
    if (animator.GetBool("IsLookingAtPortraits") && Input.GetKeyDown("escape"))
    {
      animator.SetBool("IsLookingAtPortraits", false);
      animator.SetBool("IsLookingAtWhiteBoard", true);
    }
    // 'c' acts only after IsAwake is false. It then cycles whiteboard to desk to laptop to
    // whiteboard, one step per press, and does nothing in the portraits view.
    if (Input.GetKeyDown("c") && animator.GetBool("IsAwake") == false)
    {
      if (animator.GetBool("IsAwake") == true)
      {
        animator.SetBool("IsLookingAtLaptop", false);
        animator.SetBool("IsLookingAtDesk", false);
        animator.SetBool("IsLookingAtWhiteBoard", true);
        animator.SetBool("IsLookingAtPortraits", false);
        animator.SetBool("IsAwake", false);
      }
      else if (animator.GetBool("IsLookingAtDesk"))
      {
        animator.SetBool("IsLookingAtLaptop", true);
        animator.SetBool("IsLookingAtDesk", false);
        animator.SetBool("IsLookingAtWhiteBoard", false);
        animator.SetBool("IsLookingAtPortraits", false);
        animator.SetBool("IsAwake", false);
      }
      else if (animator.GetBool("IsLookingAtLaptop"))
      {
        animator.SetBool("IsLookingAtLaptop", false);
        animator.SetBool("IsLookingAtDesk", false);
        animator.SetBool("IsLookingAtWhiteBoard", true);
        animator.SetBool("IsLookingAtPortraits", false);
        animator.SetBool("IsAwake", false);
      }
      else if (animator.GetBool("IsLookingAtWhiteBoard"))
      {
        animator.SetBool("IsLookingAtLaptop", false);
        animator.SetBool("IsLookingAtDesk", true);
        animator.SetBool("IsLookingAtWhiteBoard", false);
        animator.SetBool("IsLookingAtPortraits", false);
        animator.SetBool("IsAwake", false);
      }
    }
  }

  public override ControllerType SubGameControllerType()
  {
    return ControllerType.SceneThree;
  }
}
