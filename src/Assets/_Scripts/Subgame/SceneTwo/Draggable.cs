/*
 * Lets a UI element follow the pointer; on release, if the scene-two base window's recycle bin
 * holds its name, it hides itself and leaves the desktop dictionary.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Draggable : MonoBehaviour, IPointerDownHandler, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    public Canvas canvas;
    public S2BaseWindow baseWindow;
    private CanvasGroup canvasGroup;
    public RectTransform rectTransform;

    void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
        canvasGroup = GetComponent<CanvasGroup>();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        canvasGroup.alpha = .6f;
        // Otherwise the dragged element would catch the raycast and the target beneath would never
        // get OnDrop.
        canvasGroup.blocksRaycasts = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Delta is in screen pixels, so at canvas scale 2 a 10-pixel move shifts it 5 units.
        rectTransform.anchoredPosition += eventData.delta / canvas.scaleFactor;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        canvasGroup.alpha = 1f;
        canvasGroup.blocksRaycasts = true;
        // The event system delivers OnDrop before OnEndDrag, so Droppable has already added the
        // name.
        if(baseWindow.recycleBinDictionary.ContainsKey(eventData.pointerDrag.name))
        {
            eventData.pointerDrag.SetActive(false);
            baseWindow.deskTopDictionary.Remove(eventData.pointerDrag.name);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {

    }

}
