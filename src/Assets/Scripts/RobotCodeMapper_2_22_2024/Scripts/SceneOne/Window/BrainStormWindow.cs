/*
 * Back hides this window. Accept swaps the selecting phase for the accepted phase and adds one to
 * the shared stateController.currentState.
 */
using UnityEngine;

public class BrainStormWindow : Window
{
  public GameObject selectingPhase;
  public GameObject acceptedPhase;
  public StateController stateController;
  // Start is called before the first frame update
  void Start()
  {
    BuildDictionaries();
    AddWindowListener("BackButton", HandleBackButton);
    AddWindowListener("AcceptButton", HandleAcceptButton);
  }

  public void HandleBackButton()
  {
    this.gameObject.SetActive(false);
  }

  public void HandleAcceptButton()
  {
    selectingPhase.SetActive(false);
    acceptedPhase.SetActive(true);
    stateController.currentState++;
  }
}
