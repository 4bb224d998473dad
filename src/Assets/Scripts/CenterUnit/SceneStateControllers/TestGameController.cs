/*
 * Drives the story UI and the camera animator for a scene. Start resets the animator bools and
 * wires the buttons; then every frame Update runs the menu, computer and camera key handlers. The
 * story moves through exposition pages, a whiteboard Next button, brainstorming pages, a calendar,
 * a list of five choices and an accept step. Several of these steps increment
 * stateManager.currentState, and NextScriptSegementOnClick only acts when the counter is 1 or 2,
 * so the steps must happen in that order.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestGameController : MonoBehaviour
{
    public Animator animator;
    public StateManager stateManager;
    public GameObject gameController;
    public GameObject computerWindow;
    public GameObject menuWindow;
    public GameObject exspositionWindow;
    public GameObject brainStormingWindow;
    public GameObject calendarWindow;
    public GameObject allChoicesWindow;

    public GameObject ZeldaWindow;
    public GameObject MetriodWindow;
    public GameObject TetrisWindow;
    public GameObject PunchOutWindow;
    public GameObject MarioWindow;

    public GameObject ZeldaAcceptText;
    public GameObject ZeldaDescripText;

    public GameObject MetroidAcceptText;
    public GameObject MetroidDescripText;

    public GameObject TetrisAcceptText;
    public GameObject TetrisDescripText;

    public GameObject PunchOutAcceptText;
    public GameObject PunchOutDescripText;

    public GameObject MarioAcceptText;
    public GameObject MarioDescripText;

    public Button returnToGameButton;
    public Button exitGameButton;
    public Button fadeQuitButton;
    public Button exspositionPageButton;
    public Button brainStormingButton;
    public Button whiteBoardStoryNext;
    public Button allChociesBackButton;
    public Button acceptChoiceButton; 
   
    public Button ZeldaButton; 
    public Button MetroidButton;
    public Button TetrisButton;        
    public Button MarioButton;
    public Button PunchOutButton;

    public GameObject[] exsposition;
    public GameObject[] brainStorming;

    /// <summary>
    /// These count the pages already shown: after n clicks, the page at index n-1 is the active
    /// one.
    /// </summary>
    private int currentExspositionPage = 0;
    private int currentBrainStormingPage = 0;


    void Awake()
    {
        animator.GetComponent<Animator>();
    }

    // Start is called before the first frame update
    void Start()
    {
        // Every view bool is false and IsAwake is true, so the first press of c goes to the
        // whiteboard view.
        animator.SetBool("IsLookingAtDesk", false);
        animator.SetBool("IsLookingAtLaptop", false);
        animator.SetBool("IsLookingAtPortraits", false);
        animator.SetBool("IsLookingAtWhiteBoard", false);
        animator.SetBool("IsAwake", true);

        returnToGameButton.onClick.AddListener(ReturnToGameOnClick);
        exitGameButton.onClick.AddListener(ExitGameOnClick);
        fadeQuitButton.onClick.AddListener(ExitGameOnClick);
        exspositionPageButton.onClick.AddListener(PageThroughExspositionOnClick);
        brainStormingButton.onClick.AddListener(PageThroughBrainStormingOnClick);
        whiteBoardStoryNext.onClick.AddListener(NextScriptSegementOnClick);
        allChociesBackButton.onClick.AddListener(PageBackOnClick);
        acceptChoiceButton.onClick.AddListener(AcceptBranchChoiceOnClick);
        // Each lambda passes its button's GameObject name, and BranchChoiceOnClick matches it
        // against fixed strings. A scene object whose name differs falls into the default case and
        // opens no detail window.
        ZeldaButton.onClick.AddListener(() => { BranchChoiceOnClick(ZeldaButton.gameObject.name); });
        MetroidButton.onClick.AddListener(() => { BranchChoiceOnClick(MetroidButton.gameObject.name); });
        TetrisButton.onClick.AddListener(() => { BranchChoiceOnClick(TetrisButton.gameObject.name); });
        MarioButton.onClick.AddListener(() => { BranchChoiceOnClick(MarioButton.gameObject.name); });
        PunchOutButton.onClick.AddListener(() => { BranchChoiceOnClick(PunchOutButton.gameObject.name); });

    }

    // Update is called once per frame
    void Update()
    {
        AnimatorStateChange();
    }

    private void ExitGameOnClick()
    {
        Application.Quit();
    }

    private void ReturnToGameOnClick()
    {
        if(menuWindow.activeSelf)
        {
            menuWindow.SetActive(false);
        }
        
    }

    /// <summary>
    /// Returns to the list of choices: shows the list and hides the accept and back buttons and all
    /// five detail windows.
    /// </summary>
    private void PageBackOnClick()
    {
        allChoicesWindow.SetActive(true);
        acceptChoiceButton.gameObject.SetActive(false);
        allChociesBackButton.gameObject.SetActive(false);
        ZeldaWindow.SetActive(false);
        MetriodWindow.SetActive(false);
        TetrisWindow.SetActive(false);
        MarioWindow.SetActive(false);
        PunchOutWindow.SetActive(false);

    }

    /// <summary>
    /// Hides the list and the whiteboard Next button, and shows accept and back, so the player must
    /// accept or go back. An unmatched name still hides the list but shows no detail window.
    /// </summary>
    private void BranchChoiceOnClick(string choice)
    {
        allChoicesWindow.SetActive(false);
        acceptChoiceButton.gameObject.SetActive(true);
        allChociesBackButton.gameObject.SetActive(true);
        whiteBoardStoryNext.gameObject.SetActive(false);

        switch (choice)
        {
            case "ZeldaButton":
                ZeldaWindow.SetActive(true);
                break;
            case "MetroidButton":
                MetriodWindow.SetActive(true);
                break;
            case "TetrisButton":
                TetrisWindow.SetActive(true);
                break;
            case "MarioButton":
                MarioWindow.SetActive(true);
                break;
            case "PunchOutButton":
                PunchOutWindow.SetActive(true);
                break;
            default:
                break;
        }
    }

    private void AcceptBranchChoiceOnClick()
    {
        whiteBoardStoryNext.gameObject.SetActive(true);

        // The counter goes up before the window checks, so it advances even when the final else
        // only logs.
        stateManager.currentState++;

        // The first active detail window in this order gets its description swapped for its accept
        // text.
        if (ZeldaWindow.activeSelf)
        {
            acceptChoiceButton.gameObject.SetActive(false);
            allChociesBackButton.gameObject.SetActive(false);
            ZeldaDescripText.SetActive(false);
            ZeldaAcceptText.SetActive(true);
        } else if (MetriodWindow.activeSelf)
        {
            acceptChoiceButton.gameObject.SetActive(false);
            allChociesBackButton.gameObject.SetActive(false);
            MetroidDescripText.SetActive(false);
            MetroidAcceptText.SetActive(true);
        } else if (TetrisWindow.activeSelf)
        {
            acceptChoiceButton.gameObject.SetActive(false);
            allChociesBackButton.gameObject.SetActive(false);
            TetrisDescripText.SetActive(false);
            TetrisAcceptText.SetActive(true);
        } else if (MarioWindow.activeSelf)
        {
            acceptChoiceButton.gameObject.SetActive(false);
            allChociesBackButton.gameObject.SetActive(false);
            MarioDescripText.SetActive(false);
            MarioAcceptText.SetActive(true);
        } else if (PunchOutWindow.activeSelf)
        {
            acceptChoiceButton.gameObject.SetActive(false);
            allChociesBackButton.gameObject.SetActive(false);
            PunchOutDescripText.SetActive(false);
            PunchOutAcceptText.SetActive(true);
        } else
        {
            Debug.Log("non of the game windows are active...");
        }
    }

    private void PageThroughExspositionOnClick()
    {
        

        // The end check runs before paging. With 3 pages, clicks 1 to 3 show indexes 0, 1 and 2,
        // each hiding the previous one. The 4th click finds index 3 equal to Length, closes the
        // window, switches to the whiteboard view and increments the state. The last page stays
        // active.
        if(currentExspositionPage == exsposition.Length)
        {
            exspositionWindow.SetActive(false);
            animator.SetBool("IsLookingAtLaptop", false);
            animator.SetBool("IsLookingAtDesk", false);
            animator.SetBool("IsLookingAtWhiteBoard", true);
            animator.SetBool("IsLookingAtPortraits", false);
            animator.SetBool("IsAwake", false);
            stateManager.currentState++;
        }

        if(currentExspositionPage < exsposition.Length)
        {
            if (currentExspositionPage > 0)
            {
                exsposition[currentExspositionPage - 1].SetActive(false);
            }
            exsposition[currentExspositionPage++].SetActive(true);
        }
    

    }

    private void PageThroughBrainStormingOnClick()
    {
        // The same paging pattern as the exposition. Once past the last page it hides
        // brainstorming and the menu, opens the calendar and advances the state, which lets the
        // Next button's state-2 branch run.
        if (currentBrainStormingPage == brainStorming.Length)
        {
            brainStormingWindow.SetActive(false);
            menuWindow.SetActive(false);
            calendarWindow.SetActive(true);
            stateManager.currentState++;
        }

        if (currentBrainStormingPage < brainStorming.Length)
        {
            if (currentBrainStormingPage > 0)
            {
                brainStorming[currentBrainStormingPage - 1].SetActive(false);
            }
            brainStorming[currentBrainStormingPage++].SetActive(true);
        }
    }

    private void NextScriptSegementOnClick()
    {

        // The state value picks at most one branch per click. At 1, the menu is swapped for
        // brainstorming. At 2, the calendar is swapped for the choice list and Next is hidden
        // until a choice is accepted. At 3, it only logs.
        if (menuWindow.activeSelf && stateManager.currentState == 1)
        {
            menuWindow.SetActive(false);
            brainStormingWindow.SetActive(true);
        }

        if (calendarWindow.activeSelf && stateManager.currentState == 2)
        {
            calendarWindow.SetActive(false);
            allChoicesWindow.SetActive(true);
            whiteBoardStoryNext.gameObject.SetActive(false);
        }

        if(stateManager.currentState == 3)
        {
            Debug.Log(stateManager.currentState);
        }
    }


    /// <summary>
    /// The i and escape keys move between the whiteboard and portrait views. Each press of c takes
    /// one step of the else-if chain: awake goes to the whiteboard, the whiteboard to the desk, the
    /// desk to the laptop and the laptop back to the whiteboard. No branch matches the portrait
    /// view, so c does nothing there. Each step except the one from awake also hides
    /// computerWindow.
    /// </summary>
    private void HandleSwitchCameras()
    {
        //out of the headspace
        if (animator.GetBool("IsLookingAtWhiteBoard") && Input.GetKeyDown("i"))
        {
            animator.SetBool("IsLookingAtPortraits", true);
            animator.SetBool("IsLookingAtWhiteBoard", false);
        }

        //back into headspace
        if (animator.GetBool("IsLookingAtPortraits") && Input.GetKeyDown("escape"))
        {
            animator.SetBool("IsLookingAtPortraits", false);
            animator.SetBool("IsLookingAtWhiteBoard", true);
        }


        //switch between camera anims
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
                computerWindow.gameObject.SetActive(false);
            }
            else if (animator.GetBool("IsLookingAtLaptop"))
            {
                animator.SetBool("IsLookingAtLaptop", false);
                animator.SetBool("IsLookingAtDesk", false);
                animator.SetBool("IsLookingAtWhiteBoard", true);
                animator.SetBool("IsLookingAtPortraits", false);
                animator.SetBool("IsAwake", false);
                computerWindow.gameObject.SetActive(false);
            }
            else if (animator.GetBool("IsLookingAtWhiteBoard"))
            {
                animator.SetBool("IsLookingAtLaptop", false);
                animator.SetBool("IsLookingAtDesk", true);
                animator.SetBool("IsLookingAtWhiteBoard", false);
                animator.SetBool("IsLookingAtPortraits", false);
                animator.SetBool("IsAwake", false);
                computerWindow.gameObject.SetActive(false);
            }


        }// end switch camera

        
    }

    private void HandleComputerInteractions()
    {
        // i opens the computer window only in the laptop view. escape closes it only when it is
        // open and the view is still the laptop.
        if (animator.GetBool("IsLookingAtLaptop") && Input.GetKeyDown("i"))
        {
            computerWindow.gameObject.SetActive(true);
        }

        if (animator.GetBool("IsLookingAtLaptop") && computerWindow.activeSelf && Input.GetKeyDown("escape"))
        {
            computerWindow.gameObject.SetActive(false);
        }
    }


    private void HandleMenuInteractions()
    {
        //open/close the menu
        if(Input.GetKeyDown("m"))
        {
            menuWindow.SetActive(!menuWindow.activeSelf);
        }
    }


    //this function handles all the states features and interaction
    private void AnimatorStateChange()
    {
        // gameController is activated again on every frame before the input handlers run.
        gameController.SetActive(true);
        HandleMenuInteractions();
        HandleComputerInteractions();
        HandleSwitchCameras();
    }
}
