/*
 * On a left click, casts a ray from the main camera through the mouse position, up to rayLength
 * and only against layermask, and logs the hit.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float rayLength;
    public LayerMask layermask;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hitInfo;

        if(Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo, rayLength, layermask))
        {
            Debug.Log(hitInfo);
        }
    }

    /// <summary>
    /// The same test, but it logs only the name of the collider that was hit.
    /// </summary>
    void CheckRayCast()
    {
        RaycastHit hitInfo;

        if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo, rayLength, layermask))
        {
            Debug.Log(hitInfo.collider.name);
        }
    }
}
