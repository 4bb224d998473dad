using UnityEngine;

public class BreakWindow : Window
{
  public S3SubGameController gameController;
  public S3StateController stateController;
  // Start is called before the first frame update
  void Start()
  {
    BuildDictionaries();
    AddWindowListener("BreakButton", HandleBreakButtonOnClick);
  }

  // Update is called once per frame
  void Update()
  {

  }

  /// <summary>
  /// State advances before HandleStateProgression so the new state's step runs; for example 8 → 9
  /// opens blurWindows[5].
  /// </summary>
  private void HandleBreakButtonOnClick()
  {
    stateController.currentState++;
    gameController.HandleStateProgression();
    // Hidden last, after the next step has been opened.
    this.gameObject.SetActive(false);
  }
}
