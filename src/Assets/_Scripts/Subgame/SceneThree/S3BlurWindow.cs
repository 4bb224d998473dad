/*
 * Drives a story overlay. Start picks its NextButton handler on the scene-three game controller
 * once, from the current state (0, 2, 3, 5, 7 or 9), and any other state gets no handler. In
 * hacking state 3 it plays the matrix video with music and reacts each frame to story panels 10
 * and 11. In state 9 it plays the rain video and pauses it once panel 14 shows.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.Video;
using UnityEngine.UI;

public class S3BlurWindow : Window
{
    // ! Store the panels in an array for easier management
    public GameObject[] storyPanels;
    public S3SubGameController gameController;
    public StateController stateController;
    public VideoPlayer matrixVideoPlayer;
    public VideoPlayer rainVideoPlayer;
    public RawImage matrixRawImage;
    public AudioSource drumAndBass;
    void Start()
    {
        BuildDictionaries();
        if(stateController.currentState == 0)
        {
            AddWindowListener("NextButton", gameController.HandleExpoBlurOnClick);
        }
        else if (stateController.currentState == 2)
        {
            AddWindowListener("NextButton", gameController.HandleStoryBlurOnClick);
        }
        else if (stateController.currentState == 3)
        {
            HandleMatrixVideoPlay();
            AddWindowListener("NextButton", gameController.HandleHackingBlurOnClick);
        }
        else if (stateController.currentState == 5)
        {
            AddWindowListener("NextButton", gameController.HandleSuccessBlurOnClick);
        }
        else if (stateController.currentState == 7)
        {
            AddWindowListener("NextButton", gameController.HandleEndBlurOnClick);
        }
        else if (stateController.currentState == 9)
        {
            HandleRainVideoPlay();
            AddWindowListener("NextButton", gameController.HandleBreakBlurOnClick);
        }
    }

    void Update()
    {
        // ! If the state is at the point where it's at hacking
        if(stateController.currentState == 3)
        {
            // Polled every frame, so storyPanels must hold at least 12 entries in state 3 and 15
            // in state 9; panel 11 is checked only while panel 10 is hidden.
            if(storyPanels[10].activeSelf)
            {
                HandleMatrixVideoPause();
                drumAndBass.Pause();
            }
            else if (storyPanels[11].activeSelf)
            {
                matrixRawImage.color = Color.red;
            }
        }
        else if (stateController.currentState == 9)
        {
            if(storyPanels[14].activeSelf)
            {
                HandleRainVideoPause();
            }
        }
        
    }

    private void HandleRainVideoPlay()
    {
        rainVideoPlayer.Play();
    }

    private void HandleRainVideoPause()
    {
        rainVideoPlayer.Pause();
    }

    /// <summary>
    /// Trigger the matrix video as an animation before startin the hacking animation
    /// </summary>
    private void HandleMatrixVideoPlay()
    {
        matrixVideoPlayer.Play();
        drumAndBass.Play();
    }

    private void HandleMatrixVideoPause()
    {
        // PingPong runs from 0 to 1 and back over two seconds; at Time.time 1.5 it gives 0.5, so
        // the tint is (1, 0.5, 0.5). Because Update calls this every frame while panel 10 shows,
        // the image keeps pulsing.
        Color lerpedColor =  Color.Lerp (Color.white, Color.red, Mathf.PingPong(Time.time, 1));
        matrixVideoPlayer.Pause();
        matrixRawImage.color = lerpedColor;
    }

    public void StartHackingAnimation()
    {
        StartCoroutine(PlayText());
    }

    /// <summary>
    /// Coroutine for displaying the successful hack
    /// </summary>
    /// <returns></returns>
    IEnumerator PlayText()
    {
        // Each character waits 0.015 s, so four characters take about 0.06 s before the newline;
        // text is only appended, so repeated calls stack more lines.
        foreach (char character in "taco")
        {
            textDictionary["HackingText"].text += character;
            yield return new WaitForSeconds(0.015f);
        }
        textDictionary["HackingText"].text += "\n";
    }
}
