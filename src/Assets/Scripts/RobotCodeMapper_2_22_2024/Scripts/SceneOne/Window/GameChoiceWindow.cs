using UnityEngine;

public class GameChoiceWindow : Window
{
  /// <summary>
  /// Order is Zelda, Metroid, Tetris, Mario, PunchOut, which differs from the order the listeners
  /// are added.
  /// </summary>
  public GameObject[] gameWindows;

  // Start is called before the first frame update
  void Start()
  {
    BuildDictionaries();

    /* For some reason, this listener will not work without 
    an anonymous function.*/
    AddWindowListener("ZeldaButton", () =>
    {
      // Each lambda passes its own constant button name to HandleGameChoice.
      HandleGameChoice("ZeldaButton");
    });
    AddWindowListener("TetrisButton", () =>
    {
      HandleGameChoice("TetrisButton");
    });
    AddWindowListener("MarioButton", () =>
    {
      HandleGameChoice("MarioButton");
    });
    AddWindowListener("PunchOutButton", () =>
    {
      HandleGameChoice("PunchOutButton");
    });
    AddWindowListener("MetroidButton", () =>
    {
      HandleGameChoice("MetroidButton");
    });
  }

  // Update is called once per frame
  void Update()
  {

  }

  /// <summary>
  /// Opens the window matching the button name; an unknown name opens nothing and leaves the others
  /// as they are.
  /// </summary>
  public void HandleGameChoice(string choice)
  {
    if (choice == "ZeldaButton")
    {
      gameWindows[0].SetActive(true);
    }
    else if (choice == "MetroidButton")
    {
      gameWindows[1].SetActive(true);
    }
    else if (choice == "TetrisButton")
    {
      gameWindows[2].SetActive(true);
    }
    else if (choice == "MarioButton")
    {
      gameWindows[3].SetActive(true);
    }
    else if (choice == "PunchOutButton")
    {
      gameWindows[4].SetActive(true);
    }
    return;
  }
}
