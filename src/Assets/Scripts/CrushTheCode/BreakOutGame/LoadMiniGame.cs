/*
 * Reads the Button on its own GameObject and, on click, picks a LevelLoader method from that
 * object's name. Start needs an object tagged LevelLoader that has a LevelLoader component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadMiniGame : MonoBehaviour
{

    private LevelLoader levelLoader;
    private Button loadMiniGame;

    // Start is called before the first frame update
    void Start()
    {
        levelLoader = GameObject.FindGameObjectWithTag("LevelLoader").GetComponent<LevelLoader>();
        loadMiniGame = GetComponent<Button>();

        loadMiniGame.onClick.AddListener(() => { LoadMiniGameOnClick(loadMiniGame.gameObject.name); });
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void LoadMiniGameOnClick(string miniGameName)
    {

        // Any name other than these three falls to default and loads nothing.
        switch (miniGameName)
        {
            case "ZeldaButton":
                levelLoader.LoadZeldaMini();
                break;
            case "PunchOutButton":
                levelLoader.LoadPunchOutMini();
                break;
            case "SkipButton":
                levelLoader.LoadFinalScene();
                break;
            default:
                break;
        }
    }
}
