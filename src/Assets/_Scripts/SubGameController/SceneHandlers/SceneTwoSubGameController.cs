using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Scene two game flow: drives the camera animator bools, the laptop shell window and story-panel
/// paging, and advances stateController.currentState.
/// </summary>
public class SceneTwoSubGameController : SubGameController
{
    private S2BlurWindow[] blurWindows;
    private Window[] gameWindows;
    private SceneTwoStateController stateController;

    private Animator animator;
    private LevelLoader levelLoader;

    void Start()
    {
    }

    void Update()
    {
        AnimatorStateChange();
        HandleComputerInteractions();
    }
    /// <summary>
    /// Explicit cast, so any blur window that is not an S2BlurWindow throws InvalidCastException.
    /// </summary>
    private S2BlurWindow HandleCastWindows(Window window)
    {
        return (S2BlurWindow)window;
    }


    public override void HandleSetUpContext(Animator animator, Window[] blurWindows, Window[] gameWindows, StateController stateController, LevelLoader levelLoader)
    {
        // Casting the whole array here makes a wrong window type fail at setup instead of
        // mid-game.
        S2BlurWindow[] bWindows = System.Array.ConvertAll(blurWindows, new System.Converter<Window, S2BlurWindow>(HandleCastWindows));
        this.animator = animator;
        this.blurWindows = bWindows;
        this.gameWindows = gameWindows;
        // A controller that is not a SceneTwoStateController throws here for the same reason.
        this.stateController = (SceneTwoStateController)stateController;
        this.levelLoader = levelLoader;
        // Must come after animator is assigned, since it writes to it.
        HandleSetUpAnimator();

    }

    // ! Set up the presetup aniamtion
    public override void HandleSetUpAnimator()
    {
        // Start pose: only IsAwake is true, so exactly one view flag is set.
        animator.SetBool("IsLookingAtDesk", false);
        animator.SetBool("IsLookingAtLaptop", false);
        animator.SetBool("IsLookingAtPortraits", false);
        animator.SetBool("IsLookingAtWhiteBoard", false);
        animator.SetBool("IsAwake", true);
    }

    /// <summary>
    /// Switch the camera positions
    /// </summary>
    public override void HandleSwitchCameras()
    {   
        // if we're looking at the whiteboard we should be able to look at the portraits 
        if (animator.GetBool("IsLookingAtWhiteBoard") && Input.GetKeyDown("i"))
        {
            animator.SetBool("IsLookingAtPortraits", true);
            animator.SetBool("IsLookingAtWhiteBoard", false);
        }
        // !! Escape to white board
        if (animator.GetBool("IsLookingAtPortraits") && Input.GetKeyDown("escape"))
        {
            animator.SetBool("IsLookingAtPortraits", false);
            animator.SetBool("IsLookingAtWhiteBoard", true);
        }

        // Key c steps one view per press: awake to whiteboard, whiteboard to desk, desk to laptop,
        // laptop back to whiteboard. Each branch writes all five bools so only one view stays
        // true. While on portraits no branch matches, so c does nothing there.
        if (Input.GetKeyDown("c"))
        {
            if (animator.GetBool("IsAwake"))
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


    // ! Current state = Imminent Expo: hasn't started yet.

    /// <summary>
    /// Open / Close the game windows at the current page
    /// </summary>
    public void HandleExpoBlurOnClick()
    {
        // Paging contract: CurrentPage must be at least 1 here. With 3 panels, page 1 hides panel
        // 0 and shows panel 1; page 2 hides 1 and shows 2; at page 3 the blur closes and the view
        // jumps to the laptop.
        if (CurrentPage == blurWindows[0].storyPanels.Length)
        {

            // ! Switch to the laptop view 
            blurWindows[0].gameObject.SetActive(false);
            animator.SetBool("IsLookingAtLaptop", true);
            animator.SetBool("IsLookingAtDesk", false);
            animator.SetBool("IsLookingAtWhiteBoard", false);
            animator.SetBool("IsLookingAtPortraits", false);
            animator.SetBool("IsAwake", false);
            stateController.currentState++;
            CurrentPage = 0; // ! Reset How many pages Seen
            // Only build index 7 runs progression right away; elsewhere the state increment alone
            // stands.
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 7)
            {
                HandleStateProgression();
            }
        }
        // ! If we haven't reached the array size
        else if (CurrentPage < blurWindows[0].storyPanels.Length)
        {
            blurWindows[0].storyPanels[CurrentPage - 1].SetActive(false);
            blurWindows[0].storyPanels[CurrentPage++].SetActive(true);
        }
    }

    // !! Methods to handle Player Interactions
    public override void HandleComputerInteractions()
    {
        // ! You have to be looking at the LAPTOP to open up the SHELL
        if (animator.GetBool("IsLookingAtLaptop") && Input.GetKeyDown("i"))
        {
            gameWindows[1].gameObject.SetActive(true);
        }

        // ! You can close the OVERALL SHELL by pressing ESCAPE you need to be looking at the specific window STATE
        // ! You need to check if the shell is open hence the "active self"
        if (animator.GetBool("IsLookingAtLaptop") && gameWindows[1].gameObject.activeSelf && Input.GetKeyDown("escape"))
        {
            gameWindows[1].gameObject.SetActive(false);
        }
    }

    // ! Handle what needs to happen when going through states
    public void AnimatorStateChange()
    {
        // Re-activates this object every frame before polling input.
        gameObject.SetActive(true);
        HandleComputerInteractions();
        HandleSwitchCameras();
    }


    // ! Call function after game state is done
    public override void HandleStateProgression()
    {
        // State numbers map to windows: 2 opens gameWindows[3], 3 opens gameWindows[4], 4 loads
        // the next scene, and any other value does nothing. In build index 7, state 1 quits the
        // application.
        switch (stateController.currentState)
        {
            case 1: // Pre story state
                Debug.Log(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
                if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 7)
                {
                    Application.Quit();
                }
                break;
            case 2: // pre hacking state
                gameWindows[3].gameObject.SetActive(true);
                break;
            case 3:
                gameWindows[4].gameObject.SetActive(true);
                break;
            case 4: // ! This state is for the coding execution
                levelLoader.LoadNextScene();
                break;
        }
    }

    public override void HandleMenuInteractions()
    {
        // The menu is gameWindows[0]; indices 0, 1, 3 and 4 must match the order of the array
        // given to HandleSetUpContext.
        gameWindows[0].gameObject.SetActive(true);
    }

        public override ControllerType SubGameControllerType()
        {
            return ControllerType.SceneTwo;
        }
}
