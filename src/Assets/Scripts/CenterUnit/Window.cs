using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public abstract class Window : MonoBehaviour
{
    //*** the unity gods has decided that some interactive and non-interactive canvas components have/not have a certain 
    //unity class... interactive = UI.Button for example and a non interactive class TMPro
    //
    //And since unity.ui doesn't mix with much at all i decided thats the norm and broke it down based on class... 
    //2 dictionaries for one, all 3 for another, your game if your picky, whats your game worth
    public TextMeshProUGUI[] windowText;
    public Button[] windowButtons;
    public Image[] windowImages;

    public Dictionary<string, Button> buttonDictionary = new Dictionary<string, Button>();
    public Dictionary<string, TextMeshProUGUI> textDictionary = new Dictionary<string, TextMeshProUGUI>();
    public Dictionary<string, Image> imageDictionary = new Dictionary<string, Image>();

    public enum ComputerWindows
    {
        Computer, MenuWindow, MenuButton, ExspositionWindow, ExspositionMenuButton, ExspositionNextPageButton,
    }


    //takes the arrays and makes a dictionary of them, 
    public void BuildDictionaries()
    {
        if (windowButtons.Length != 0)
        {
            foreach (Button wb in windowButtons)
            {
                buttonDictionary.Add(wb.gameObject.name, wb);
            }
        }

        if (windowText.Length != 0)
        {
            foreach (TextMeshProUGUI wt in windowText)
            {
                textDictionary.Add(wt.gameObject.name, wt);               
            }
        }

        if (windowImages.Length != 0)
        {
            foreach (Image wi in windowImages)
            {
                imageDictionary.Add(wi.gameObject.name, wi);
            }
        }
    }


    //Adds a UnityAction to the button using EventSystem : Needs [string key] of button gameObject.name
    public void AddWindowListener(string buttonName, UnityAction action)
    {
       


        if(!buttonDictionary.TryGetValue(buttonName, out Button b))
        {
            Debug.Log("No button by name: " + buttonName);
        }
        else
        {
            b.onClick.AddListener(action);
        }

        
    }

    //takes the state controller and casts it down to its controller type.
    public StateController HandleStateControllerCast(StateController stateController)
    {
        StateController sc = null;

        switch (stateController.StateControllerType())
        {
            case StateController.ControllerType.SceneOne:
                sc = (SceneOneStateController)stateController;
                break;
            case StateController.ControllerType.SceneTwo:
                sc = (SceneTwoStateController)stateController;
                break;
            default:
                break;
        }

        return sc;
    }


    public SubGameController HandleSubGameControllerCast(SubGameController subGameController)
    {
        SubGameController sgc = null;

        switch (subGameController.SubGameControllerType())
        {
            case SubGameController.ControllerType.SceneOne:
                sgc = (SceneOneSubGameController)subGameController;
                break;
            case SubGameController.ControllerType.SceneTwo:
                sgc = (SceneTwoSubGameController)subGameController;
                break;
            default:
                break;
        }

        return sgc;
    }
}
