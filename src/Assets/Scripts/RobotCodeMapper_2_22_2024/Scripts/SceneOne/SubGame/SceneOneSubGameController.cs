/*
 * Runs scene one's story flow for a SubGameController host. HandleSetUpContext stores the
 * animator, windows, state controller and level loader, then resets the camera booleans to the
 * awake view. Every frame, Update lets the keyboard move the camera between the whiteboard,
 * portraits, desk and laptop. The blur-window click handlers step through story panels using the
 * inherited CurrentPage. On the last page they close the window and add one to
 * stateController.currentState, which HandleStateProgression reads to pick the window to show or
 * to load the next scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class SceneOneSubGameController : SubGameController
{

  private BlurWindow[] blurWindows;
  private Window[] gameWindows;

  private SceneOneStateController stateController;
  private Animator animator;
  private LevelLoader levelLoader;

  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {
    AnimatorStateChange();
  }

  BlurWindow HandleCastWindows(Window window)
  {
    return (BlurWindow)window;
  }

  public override void HandleSetUpContext(
  Animator animator,
  Window[] blurWindows,
  Window[] gameWindows,
  StateController stateController,
  LevelLoader levelLoader
  )
  {
    // Array.ConvertAll runs HandleCastWindows on each element; an element that is not a BlurWindow
    // throws InvalidCastException here.
    BlurWindow[] castWindows = System.Array.ConvertAll(blurWindows, new System.Converter<Window, BlurWindow>(HandleCastWindows));

    this.animator = animator;
    this.blurWindows = castWindows;
    this.gameWindows = gameWindows;
    this.stateController = (SceneOneStateController)stateController;
    this.levelLoader = levelLoader;
    HandleSetUpAnimator();
  }

  public override void HandleSetUpAnimator()
  {
    animator.SetBool("IsLookingAtDesk", false);
    animator.SetBool("IsLookingAtLaptop", false);
    animator.SetBool("IsLookingAtPortraits", false);
    animator.SetBool("IsLookingAtWhiteBoard", false);
    animator.SetBool("IsAwake", true);
  }

  public override void HandleSwitchCameras()
  {
    // 'i' moves from the whiteboard to the portraits and 'escape' moves back. In the portraits
    // view no 'c' branch below matches, so 'c' does nothing there.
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
    // 'c' first leaves the awake view for the whiteboard, then cycles whiteboard to desk to laptop
    // to whiteboard. The else-if chain applies one step per press.
    if (Input.GetKeyDown("c"))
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

  public void HandleExpoBlurOnClick()
  {
    // CurrentPage counts from 1, and page n shows panel n-1. Trace with 3 panels: page 1 hides
    // panel 0, shows panel 1 and becomes 2. Page 3 equals Length, so the window closes, the view
    // goes to the whiteboard, the state advances and paging restarts at 1.
    if (this.CurrentPage == blurWindows[0].storyPanels.Length)
    {
      blurWindows[0].gameObject.SetActive(false);
      animator.SetBool("IsLookingAtLaptop", false);
      animator.SetBool("IsLookingAtDesk", false);
      animator.SetBool("IsLookingAtWhiteBoard", true);
      animator.SetBool("IsLookingAtPortraits", false);
      animator.SetBool("IsAwake", false);
      stateController.currentState++;
      this.CurrentPage = 1;
    }
    else if (this.CurrentPage < blurWindows[0].storyPanels.Length)
    {
      blurWindows[0].storyPanels[this.CurrentPage - 1].SetActive(false);
      // Post-increment: the old page number indexes the next panel, then CurrentPage grows by one.
      blurWindows[0].storyPanels[this.CurrentPage++].SetActive(true);
    }
  }

  public void HandleStoryBlurOnClick()
  {
    if (this.CurrentPage == blurWindows[1].storyPanels.Length)
    {
      blurWindows[1].gameObject.SetActive(false);
      // This pairs with state 2 in HandleStateProgression, which swaps gameWindows[1] for
      // gameWindows[2].
      gameWindows[1].gameObject.SetActive(true);
      stateController.currentState++;
      this.CurrentPage = 1;
    }
    else if (this.CurrentPage < blurWindows[1].storyPanels.Length)
    {
      blurWindows[1].storyPanels[this.CurrentPage - 1].SetActive(false);
      blurWindows[1].storyPanels[this.CurrentPage++].SetActive(true);
    }
  }

  public void HandleEndBlurOnClick()
  {
    Window windowToModify = null;

    // Among gameWindows 3 to 7 the last active one wins. At least one must be active, or the log
    // line below throws on null.
    for (int i = 3; i <= 7; i++)
    {
      if (gameWindows[i].gameObject.activeSelf)
      {
        windowToModify = gameWindows[i];
      }
    }

    Debug.Log(windowToModify.gameObject.name);


    if (this.CurrentPage == blurWindows[2].storyPanels.Length)
    {
      blurWindows[2].gameObject.SetActive(false);
      stateController.currentState++;
      return;
    }
    else if (this.CurrentPage < blurWindows[2].storyPanels.Length)
    {
      // Pages 2 and 3 close the blur window, swap the image on the chosen window and advance the
      // state. They still fall through to the next panel, so reopening resumes there. Together
      // with the last page this gives three steps, 3 to 4, 4 to 5 and 5 to 6, matching the states
      // that reopen blurWindows[2] and the one that loads the next scene.
      if (this.CurrentPage == 2)
      {
        blurWindows[2].gameObject.SetActive(false);

        windowToModify.windowText[1].gameObject.SetActive(false);
        windowToModify.windowImages[1].gameObject.SetActive(false);
        windowToModify.windowImages[2].gameObject.SetActive(true);
        stateController.currentState += 1;
      }
      if (this.CurrentPage == 3)
      {
        blurWindows[2].gameObject.SetActive(false);
        windowToModify.windowImages[2].gameObject.SetActive(false);
        windowToModify.windowImages[3].gameObject.SetActive(true);
        stateController.currentState += 1;
      }

      blurWindows[2].storyPanels[this.CurrentPage - 1].SetActive(false);
      blurWindows[2].storyPanels[this.CurrentPage++].SetActive(true);
    }
  }

  public override void HandleComputerInteractions()
  {

  }

  public override void HandleStateProgression()
  {
    // Each state returns after its action; state 0 and values above 6 do nothing.
    if (stateController.currentState == 1)
    {
      blurWindows[1].gameObject.SetActive(true);
      return;
    }
    if (stateController.currentState == 2)
    {
      gameWindows[1].gameObject.SetActive(false);
      gameWindows[2].gameObject.SetActive(true);
      return;
    }
    if (stateController.currentState == 3)
    {
      blurWindows[2].gameObject.SetActive(true);
      return;
    }
    if (stateController.currentState == 4)
    {
      blurWindows[2].gameObject.SetActive(true);
      return;
    }
    if (stateController.currentState == 5)
    {
      blurWindows[2].gameObject.SetActive(true);
      return;
    }
    if (stateController.currentState == 6)
    {
      Debug.Log(stateController.currentState);
      levelLoader.LoadNextScene();
      return;
    }
  }

  public void AnimatorStateChange()
  {
    gameObject.SetActive(true);
    HandleComputerInteractions();
    HandleSwitchCameras();
  }

  public override void HandleMenuInteractions()
  {
    gameWindows[0].gameObject.SetActive(true);
  }

  public override ControllerType SubGameControllerType()
  {
    return ControllerType.SceneOne;
  }
}
