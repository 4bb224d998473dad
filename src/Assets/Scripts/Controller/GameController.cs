using UnityEngine;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    public SubGameController subControllers;

    public Window[] gameWindows;
    public Window[] blurWindows;
    public Animator animator;
    public StateController stateConrtoller;
    public LevelLoader levelLoader;

    private void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {
        // Runs once, in Start. Every reference the sub controller needs comes from here, so each
        // field must be assigned in the inspector.
        subControllers.HandleSetUpContext(animator, blurWindows, gameWindows, stateConrtoller, levelLoader);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /**
     * Handle Demo Quit Invoke, via base Quit button
     */
    private void HandleDemoQuitOnClick()
    {
        Application.Quit();
    }
}
