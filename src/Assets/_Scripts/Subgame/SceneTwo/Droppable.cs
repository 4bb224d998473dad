/*
 * Acts as the recycle-bin target: a dropped object is stored by name in the scene-two base
 * window's recycle dictionary and snapped to this element's anchored position.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Droppable : MonoBehaviour, IDropHandler
{
    public S2BaseWindow baseWindow;

    public void OnDrop(PointerEventData eventData)
    {
        if (eventData.pointerDrag != null)
        {
            // ! add into dictionary 
            baseWindow.recycleBinDictionary.Add(eventData.pointerDrag.gameObject.name, eventData.pointerDrag.gameObject);
            eventData.pointerDrag.GetComponent<RectTransform>().anchoredPosition = GetComponent<RectTransform>().anchoredPosition;    
        }

    }

}
