using UnityEngine;

public class SearchWrongResultWindow : Window
{
    public SceneTwoStateController stateController;
    public SceneTwoSubGameController gameController;

    // Start is called before the first frame update
    void Start()
    {
        BuildDictionaries();
        AddWindowListener("CorrectSearchResultButton", HandleCorrectSearchResult);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void HandleCorrectSearchResult()
    {
        // The state advances before HandleStateProgression runs, so progression acts on the new
        // state.
        stateController.currentState++;
        gameController.HandleStateProgression();

        this.gameObject.SetActive(false);
    }
}
