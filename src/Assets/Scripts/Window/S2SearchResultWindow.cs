/*
 * Wires named buttons on this window to handlers. Back and next switch between two page windows.
 * Each of seven engine buttons activates one wiki window, chosen by a fixed array index.
 */
using UnityEngine;

public class S2SearchResultWindow : Window
{
    public SceneTwoSubGameController gameController;
    public SceneTwoStateController stateContoller;

    public Window[] gameWikiWindows;
    public Window[] pageWindows;

    // Start is called before the first frame update
    void Start()
    {
        BuildDictionaries();

        AddWindowListener("BackButton", HandleBackPage);
        AddWindowListener("NextButton", HandleForwardPage);
        // Each lambda passes its own button name, so one handler serves all seven buttons. The
        // name must match a switch case exactly.
        AddWindowListener("RenPyButton", () => { HandleWikiSearch("RenPyButton"); });
        AddWindowListener("SourceButton", () => { HandleWikiSearch("SourceButton"); });
        AddWindowListener("UnityButton", () => { HandleWikiSearch("UnityButton"); });
        AddWindowListener("GameMakerButton", () => { HandleWikiSearch("GameMakerButton"); });
        AddWindowListener("RPGMakerButton", () => { HandleWikiSearch("RPGMakerButton"); });
        AddWindowListener("TwineButton", () => { HandleWikiSearch("TwineButton"); });
        AddWindowListener("UnrealButton", () => { HandleWikiSearch("UnrealButton"); });
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void HandleBackPage()
    {
        // pageWindows needs at least two entries. Back shows index 0 and next shows index 1, and
        // each call hides the other, so one page stays visible.
        pageWindows[1].gameObject.SetActive(false);
        pageWindows[0].gameObject.SetActive(true);
    }

    void HandleForwardPage()
    {
        pageWindows[1].gameObject.SetActive(true);
        pageWindows[0].gameObject.SetActive(false);
    }

    void HandleWikiSearch(string pageName)
    {
        // The indices do not follow button order; for example, UnityButton opens
        // gameWikiWindows[6]. The array needs seven entries. An unmatched name does nothing, and
        // wiki windows opened here are never closed by this class.
        switch (pageName)
        {
            case "RenPyButton":
                gameWikiWindows[1].gameObject.SetActive(true);
                break;
            case "SourceButton":
                gameWikiWindows[3].gameObject.SetActive(true);
                break;
            case "UnityButton":
                gameWikiWindows[6].gameObject.SetActive(true);
                break;
            case "GameMakerButton":
                gameWikiWindows[0].gameObject.SetActive(true);
                break;
            case "RPGMakerButton":
                gameWikiWindows[2].gameObject.SetActive(true);
                break;
            case "TwineButton":
                gameWikiWindows[4].gameObject.SetActive(true);
                break;
            case "UnrealButton":
                gameWikiWindows[5].gameObject.SetActive(true);
                break;
        }
    }
}
