using UnityEngine;

/// <summary>
/// Paged story window; storyPanels are shown one at a time by the game controller.
/// </summary>
public class BlurWindow : Window
{
  public GameObject[] storyPanels;
  public SceneOneSubGameController gameController;
  public StateController stateController;
  // Start is called before the first frame update
  void Start()
  {
    BuildDictionaries();
    // The click handler is bound once, at Start, from currentState: 0 expo, 1 story, 3 or more
    // end. State 2 binds none, and later state changes do not rebind it.
    if (stateController.currentState == 0)
    {
      AddWindowListener("NextButton", gameController.HandleExpoBlurOnClick);
    }
    else if (stateController.currentState == 1)
    {
      AddWindowListener("NextButton", gameController.HandleStoryBlurOnClick);
    }
    else if (stateController.currentState >= 3)
    {
      AddWindowListener("NextButton", gameController.HandleEndBlurOnClick);
    }
  }

  // Update is called once per frame
  void Update()
  {

  }
}
