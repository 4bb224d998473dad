using UnityEngine;

public class MenuWindow : Window
{
    // Start is called before the first frame update
    void Start()
    {
        BuildDictionaries();
        AddWindowListener("MenuCloseButton", HandleMenuClose);
        AddWindowListener("MenuQuitButton", HandleQuitGame);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void HandleMenuClose()
    {
        // Only deactivates the window, so it can be shown again.
        this.gameObject.SetActive(false);
    }

    public void HandleQuitGame()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
}
