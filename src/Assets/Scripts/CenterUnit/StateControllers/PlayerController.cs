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
        RaycastHit hitInfo2D;

        if(Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo2D, rayLength, layermask))
        {
            Debug.Log(hitInfo2D);
        }
    }

    void CheckRayCast()
    {
        RaycastHit hitInfo2D;

        if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo2D, rayLength, layermask))
        {
            Debug.Log(hitInfo2D.collider.name);
        }
    }
}
