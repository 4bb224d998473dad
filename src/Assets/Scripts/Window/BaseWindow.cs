using UnityEngine;

public class BaseWindow : Window
{
    public SubGameController gameController;

    // Start is called before the first frame update
    void Start()
    {
        // Built first, before the buttons below are registered by name.
        BuildDictionaries();

        AddWindowListener("StateProgressButton", gameController.HandleStateProgression);
        AddWindowListener("MenuButton", gameController.HandleMenuInteractions);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
