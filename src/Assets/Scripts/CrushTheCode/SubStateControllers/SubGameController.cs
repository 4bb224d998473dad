/*
 * Abstract base for per-scene controllers, declaring the setup, input and progression hooks that
 * each scene implements. Window.HandleSubGameControllerCast uses SubGameControllerType to choose
 * the concrete type to cast to.
 */
using UnityEngine;

public abstract class SubGameController : MonoBehaviour
{

    public int CurrentPage;

    public enum ControllerType
    {
        SceneStart, SceneOne, SceneTwo, SceneThree, SceneFour, SceneFive
    }


    public abstract void HandleSwitchCameras();
    public abstract void HandleComputerInteractions();
    public abstract void HandleSetUpContext(Animator animator, Window[] blurWindows, Window[] gameWindows, StateController stateController, LevelLoader levelLoader);
    public abstract void HandleStateProgression();
    public abstract void HandleMenuInteractions();
    public abstract void HandleSetUpAnimator();
    public abstract ControllerType SubGameControllerType();



}
