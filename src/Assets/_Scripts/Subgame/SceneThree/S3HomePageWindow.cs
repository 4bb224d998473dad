using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Scene three home page: focusing the field starts a typewriter, and submitting advances the state
/// and hides the page.
/// </summary>
public class S3HomePageWindow : Window
{
    // ! State Controler
    public S3StateController stateController;
    // ! Game Controller
    public S3SubGameController gameController;
    // ! Passed in Object
    public InputField homePageInputField;
    // ! Typewriter
    public GameObject typeWriterPanel;
    public TextMeshProUGUI displayText;

    void Start()
    { 
        BuildDictionaries();
        // ! Passing in the button listeners
        AddWindowListener("SubmitButton", HandleSubmit);
    }

    void Update()
    {
        // Hiding the field right after focus makes this fire once, so only one typewriter
        // coroutine starts.
        if(homePageInputField.isFocused)
        {
            HandleTypeWriter();
            homePageInputField.gameObject.SetActive(false);
        }
    }

    // ! Creates the typewriter effect on the home page
    private void HandleTypeWriter()
    {
        typeWriterPanel.gameObject.SetActive(true);
        StartCoroutine(PlayText());
    }

    // ! Handles the switching of the webpage after the url is submitted
    private void HandleSubmit()
    {
        // The state is advanced before progression is asked to act on it.
        stateController.currentState++;
        gameController.HandleStateProgression();
        this.gameObject.SetActive(false);
    }

    // ! Plays the text coroutine
    IEnumerator PlayText()
    {
        foreach (char character in "UTube.com")
        {
            displayText.text += character;
            // 0.05 s per character, so the nine characters take about 0.45 s.
            yield return new WaitForSeconds(0.05f);
        }
        displayText.text += "\n";
    }
}
