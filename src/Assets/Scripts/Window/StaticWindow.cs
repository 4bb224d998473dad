using UnityEngine;

/// <summary>
/// Never calls BuildDictionaries or adds listeners, so it stays display-only.
/// </summary>
public class StaticWindow : Window
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
