using UnityEngine;

/// <summary>
/// Each subclass reports which scene it drives through StateControllerType.
/// </summary>
public abstract class StateController : MonoBehaviour
{
    public int currentState;

    

    public abstract ControllerType StateControllerType();
    public enum ControllerType
    {
        SceneStart, SceneOne, SceneTwo, SceneThree, SceneFour, SceneFive
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
