/*
 * Shows a text asset's contents in the molecule display and offers four buttons mapped to choices
 * 0 to 3; only choice 0 advances the shared state and asks the game controller to act on it.
 */
using UnityEngine;
using TMPro;

public class S3MoleculeEditorWindow : Window
{
    public TextAsset codeTextAsset;
    public TextMeshProUGUI moleculeDisplay;
    // ! State Controllers
    public S3StateController stateController;
    public S3SubGameController gameController;
    private string codeText;

    void Start()
    {
        BuildDictionaries();
        AddWindowListener("LaptopButton", () => HandleCodingChoice(0));
        AddWindowListener("DeskButton", () => HandleCodingChoice(1));
        AddWindowListener("WhiteBoardButton", () => HandleCodingChoice(2));
        AddWindowListener("PortraitsButton", () => HandleCodingChoice(3));
        // ! Store the text 
        codeText = codeTextAsset.text;
        moleculeDisplay.text = codeText;
    }

    private void HandleCodingChoice(int choice)
    {
        switch(choice)
        {
            case 0:
                // Raised before HandleStateProgression because that method switches on
                // currentState; choices 1 to 3 fall through and change nothing.
                stateController.currentState++;
                gameController.HandleStateProgression();
                break;
            case 1:
            case 2:
            case 3:
                break;
        }
    }

    void Update()
    {
        
    }
}
