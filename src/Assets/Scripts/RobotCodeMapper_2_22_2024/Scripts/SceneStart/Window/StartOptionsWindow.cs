/*
 * Wires the start menu's four buttons in Start. Start advances the state and asks
 * StartGameController to progress, Quit exits the application, Credits toggles the credits text
 * and Options opens the controller's menu window.
 */
using UnityEngine;

public class StartOptionsWindow : Window
{
  public StartStateController stateController;
  public StartGameController gameController;
  // Start is called before the first frame update
  void Start()
  {
    BuildDictionaries();
    AddWindowListener("StartButton", () =>
    {
      HandleSelectStart();
    });
    AddWindowListener("QuitButton", () =>
    {
      HandleSelectQuit();
    });
    AddWindowListener("CreditsButton", () =>
    {
      HandleSelectCredits();
    });
    AddWindowListener("OptionsButton", () =>
    {
      HandleSelectOptions();
    });
  }

  // Update is called once per frame
  void Update()
  {

  }

  void HandleSelectStart()
  {
    // The increment must come first because HandleStateProgression reads the new value; 0 becomes
    // 1 and the scene load follows.
    stateController.currentState++;
    gameController.HandleStateProgression();
  }

  void HandleSelectQuit()
  {
    Application.Quit();
  }
  void HandleSelectCredits()
  {
    GameObject creditsText = textDictionary["CreditsText"].gameObject;
    creditsText.SetActive(!creditsText.activeSelf);
  }

  void HandleSelectOptions()
  {
    gameController.HandleMenuInteractions();
  }
}
