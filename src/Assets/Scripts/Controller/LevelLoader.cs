/*
 * Plays animator triggers through coroutines, then either loads a scene by build index or runs a
 * caller-supplied action partway through a circle wipe. Scene loads set "Start" on loadTransition
 * and wait transitionTime seconds before SceneManager.LoadScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class LevelLoader : MonoBehaviour
{
    public Animator loadTransition;
    public Animator sceneTransition;
    public float transitionTime = 1f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void HandleCircleWipeTransition(UnityAction action)
    {
        StartCoroutine(CircleWipeTransition(action));
    }

    public void LoadNextScene()
    {
        // The next scene is the active build index plus one, so from index 2 this loads index 3.
        StartCoroutine(LoadLevel(SceneManager.GetActiveScene().buildIndex + 1));
    }

    public void LoadZeldaMini()
    {
        StartCoroutine(LoadLevel(5));
    }

    public void LoadPunchOutMini()
    {
        StartCoroutine(LoadLevel(6));
    }

    public void LoadFinalScene()
    {
        StartCoroutine(LoadLevel(7));
    }

    /// <summary>
    /// With transitionTime 1, the action runs 1.5 seconds after the "Start" trigger, and "Pause" is
    /// set 3 seconds after it.
    /// </summary>
    IEnumerator CircleWipeTransition(UnityAction action)
    {
        sceneTransition.SetTrigger("Start");

        yield return new WaitForSeconds((transitionTime * 1.5f));

        sceneTransition.SetTrigger("End");

        // The action runs after the "End" trigger is set, not after the end animation finishes.
        action.Invoke();

        yield return new WaitForSeconds((transitionTime * 1.5f));

        sceneTransition.SetTrigger("Pause");
    }

    IEnumerator LoadLevel(int levelIndex)
    {
        //Play Animation
        loadTransition.SetTrigger("Start");

        //Wait
        yield return new WaitForSeconds(transitionTime);

        //Load Scene
        SceneManager.LoadScene(levelIndex);
    }
}
