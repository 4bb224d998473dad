using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene two blur overlay holding the story panels that the controller pages through.
/// </summary>
public class S2BlurWindow : Window
{
    // ! Store the panels in an array for easier management
    public GameObject[] storyPanels;
    public SceneTwoSubGameController gameController;
    public StateController stateController;
    
    void Start()
    {
        BuildDictionaries();
       // Add Window Listenes to the buttons
       if(stateController.currentState == 0)
       {
             // Bound only when the state is 0 at Start; in any other state NextButton gets no
             // listener.
             AddWindowListener("NextButton", gameController.HandleExpoBlurOnClick);
       }
    }
    void Update()
    {

    }
}
