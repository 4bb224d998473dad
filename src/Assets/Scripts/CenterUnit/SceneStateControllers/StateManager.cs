/*
 * Keeps the state of a desktop-style UI and a shared progress counter. Start wires the window,
 * recycle-bin, power and log-off buttons, and records each draggable's object and starting
 * position, keyed by its GameObject name. Opening the recycle bin reactivates everything in
 * recycleBin at its recorded start position and empties the bin. TestGameController increments and
 * reads currentState to gate story steps.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StateManager : MonoBehaviour
{
    public Droppable MyDroppable;
    public Draggable[] draggables;
    public GameController gameController;
    public GameObject applicationWindow;
    public GameObject powerWindow;
    public UnityEngine.UI.Button applicationShortCut;
    public UnityEngine.UI.Button applicationCloseButton;
    public UnityEngine.UI.Button applicationRecycleBin;
    public UnityEngine.UI.Button computerPower;
    public UnityEngine.UI.Button logOff;
    public UnityEngine.UI.Image[] Images;
    /// <summary>
    /// Progress counter that Start resets to 0; TestGameController increments it and checks for the
    /// values 1, 2 and 3.
    /// </summary>
    public int currentState;


    // Start is called before the first frame update
    void Start()
    {
        currentState = 0;
        applicationCloseButton.onClick.AddListener(CloseApplicationOnClick);
        applicationShortCut.onClick.AddListener(OpenApplicationOnClick);
        applicationRecycleBin.onClick.AddListener(OpenRecycleBinOnClick);
        computerPower.onClick.AddListener(OpenSubPowerMenuOnClick);
        logOff.onClick.AddListener(LogOffOfSystemOnClick);


        // Dictionary.Add throws on a repeated key, so each draggable needs a unique GameObject
        // name. The position recorded here is where OpenRecycleBinOnClick puts the item back.
        foreach (Draggable d in draggables)
        {
            deskTop.Add(d.gameObject.name, d.gameObject);
            folderTransform.Add(d.gameObject.name, d.gameObject.transform.position);
            Debug.Log("StateManager: " + d.gameObject.name + ", " + folderTransform[d.gameObject.name]);
        }
    }

    // Update is called once per frame
    void Update()
    {

        

    }

    public void LogOffOfSystemOnClick()
    {
        // Advances only when exactly one item is left on the desktop. For example, with 3
        // draggables and 2 of them in the bin, the count is 1 and the state goes up; in every
        // other case the click only logs.
        if(deskTop.Count == 1)
        {
            currentState++;
        }
        Debug.Log("System should log off");
    }

    public void OpenSubPowerMenuOnClick()
    {
        powerWindow.SetActive(!powerWindow.activeSelf);
    }

    public void CloseApplicationOnClick()
    {
        applicationWindow.SetActive(false);
        // The shortcut's Button component is off while the window is open, so the shortcut stops
        // responding until the window is closed.
        applicationShortCut.enabled = true;
    }

    public void OpenApplicationOnClick()
    {
        applicationWindow.SetActive(true);
        applicationShortCut.enabled = false;
    }

    public void OpenRecycleBinOnClick()
    {
        // Each key must also be in folderTransform, or the indexer throws, and must not already be
        // in deskTop, or Add throws.
        foreach (KeyValuePair<string, GameObject> kvp in recycleBin)
        {
            //add back to the desktop list/dict
            kvp.Value.SetActive(true);
            kvp.Value.transform.position = new Vector3(folderTransform[kvp.Key].x, folderTransform[kvp.Key].y, folderTransform[kvp.Key].z);
            deskTop.Add(kvp.Key, kvp.Value);
        }

        //clear this out and head back to normal
        recycleBin.Clear();
        Debug.Log("Desktop count: " + deskTop.Count + ", RecycleBin Count: " + recycleBin.Count);
    }

    public Dictionary<string, GameObject> deskTop = new Dictionary<string, GameObject>();
    public Dictionary<string, GameObject> recycleBin = new Dictionary<string, GameObject>();
    public Dictionary<string, Vector3> folderTransform = new Dictionary<string, Vector3>();
}
