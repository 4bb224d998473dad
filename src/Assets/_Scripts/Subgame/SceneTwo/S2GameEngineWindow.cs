/*
 * Game-engine page window: BackButton only hides it, while AcceptLinkButton advances the scene-two
 * state and triggers the matching progression.
 */
using UnityEngine;

public class S2GameEngineWindow : Window
{
    // ! State Controler
    public SceneTwoStateController stateController;
    // ! Game Controller
    public SceneTwoSubGameController gameController;

    void Start()
    { 
        BuildDictionaries();
        // ! Passing in the button listeners
        AddWindowListener("BackButton", HandleBackButton);
        AddWindowListener("AcceptLinkButton", HandleAcceptLinkButton);
    }

    void Update()
    {

    }

    private void HandleBackButton()
    {
        gameObject.SetActive(false);
    }

    private void HandleAcceptLinkButton()
    {
        // Incremented first because HandleStateProgression switches on the new value; going from 3
        // to 4 makes it load the next scene.
        stateController.currentState++;
        gameController.HandleStateProgression();
    }
}
