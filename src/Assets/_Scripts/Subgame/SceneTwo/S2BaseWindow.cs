using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene two desktop: two app windows, a power toggle, and folders that move between desktop and
/// recycle bin by name.
/// </summary>
public class S2BaseWindow : Window
{
    // ! Drop and drag variables
    public Droppable droppable;
    public Draggable[] draggables;
    /// <summary>
    /// Both dictionaries key on GameObject name, the same key Draggable and Droppable use, so names
    /// must be unique.
    /// </summary>
    public Dictionary<string, GameObject> deskTopDictionary = new Dictionary<string, GameObject>();
    public Dictionary<string, GameObject> recycleBinDictionary = new Dictionary<string, GameObject>();
    // ? Store the folders original positions beforehand to restore after recycling
    public Dictionary<string, Vector3> folderTransformDictionary = new Dictionary<string, Vector3>();

    // ! State Handler
    public SceneTwoStateController stateController;
    // ! Application's that need to open and close
    public GameObject wordApplicationWindow;
    public GameObject iceCatApplicationWindow;
    public GameObject powerWindow;
    
    // ! Buttons
    public Button wordShortCutButton;
    public Button iceCatShortCutButton;
    public Button wordCloseButton;
    public Button iceCatCloseButton;
    public Button recycleBinButton;    
    public Button systemPrefButton;
    public Button logOffButton;    

    public Image[] Images;

    void Start()
    {
        BuildDictionaries();
        // Add the window buttons to close and open the applications
        wordCloseButton.onClick.AddListener(HandleCloseWordApplication);
        wordShortCutButton.onClick.AddListener(HandleOpenWordApplication);
        iceCatCloseButton.onClick.AddListener(HandleCloseIceCatApplication);
        iceCatShortCutButton.onClick.AddListener(HandleOpenIceCatApplication);        
        // Add the bottom left buttons for the recvcle bin and system preferences
        recycleBinButton.onClick.AddListener(HandleRecoverRecyclables);
        systemPrefButton.onClick.AddListener(HandleOpenSystemPref);
        logOffButton.onClick.AddListener(HandleSystemLogOff);
        // Look through each of the draggable objects and store them

        foreach (Draggable folder in draggables)
        {   
            deskTopDictionary.Add(folder.gameObject.name,folder.gameObject);
            // World position at Start is the restore target; Droppable moves folders by
            // anchoredPosition, but recovery writes transform.position.
            folderTransformDictionary.Add(folder.gameObject.name,folder.gameObject.transform.position);
            Debug.Log("BaseWindow: " + folder.gameObject.name + ", " + folderTransformDictionary[folder.gameObject.name]);
        }

    }

    void Update()
    {

    }

    // !! System Log Off
    public void HandleSystemLogOff()
    {
        // Advances only with all six folders on the desktop; five on the desktop and one in the
        // bin does nothing but log.
        if(deskTopDictionary.Count == 6)
        {
            stateController.currentState++;
        }
        
        Debug.Log("System should log off");
    }

    // !! SYSTEM to open 

    public void HandleOpenSystemPref()
    {
        // Each click flips the power window's active state.
        powerWindow.SetActive(!powerWindow.activeSelf);
    }

    // !! ICECAT Application

    public void HandleOpenIceCatApplication()
    {
        iceCatApplicationWindow.SetActive(true);
        // Disabling the Button component keeps the shortcut on screen but ignores clicks until the
        // window closes.
        iceCatShortCutButton.enabled = false;
    }

     public void HandleCloseIceCatApplication()
    {
        iceCatApplicationWindow.SetActive(false);
        iceCatShortCutButton.enabled = true;
    }

    // !! Word Application 

    public void HandleCloseWordApplication()
    {
        wordApplicationWindow.SetActive(false);
        wordShortCutButton.enabled = true;
    }

    public void HandleOpenWordApplication()
    {
        wordApplicationWindow.SetActive(true);
        wordShortCutButton.enabled = false;
    }

    public void HandleRecoverRecyclables()
    {
        // Each binned folder is reactivated, moved back and re-added to the desktop; Add throws if
        // that name is already there.
        foreach (KeyValuePair<string,GameObject> itemFolder in recycleBinDictionary)
        {
            itemFolder.Value.SetActive(true);
            // Retrieve the original positions 
            itemFolder.Value.transform.position = new Vector3(folderTransformDictionary[itemFolder.Key].x, folderTransformDictionary[itemFolder.Key].y, folderTransformDictionary[itemFolder.Key].z);
            // Added them back to the desktop
            deskTopDictionary.Add(itemFolder.Key, itemFolder.Value);
        }
        // Cleared after the loop, since the dictionary cannot change during enumeration.
        recycleBinDictionary.Clear();
        Debug.Log("Desktop count: " + deskTopDictionary.Count + ", RecycleBin Count: " + recycleBinDictionary.Count);
    }
}
