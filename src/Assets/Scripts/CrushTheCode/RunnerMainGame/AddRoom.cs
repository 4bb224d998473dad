using UnityEngine;

public class AddRoom : MonoBehaviour
{

    private RoomTemplates templates;

    // Start is called before the first frame update
    void Start()
    {
        templates = GameObject.FindGameObjectWithTag("Rooms").GetComponent<RoomTemplates>();
        // Every spawned room registers here. It needs an object tagged Rooms that has
        // RoomTemplates.
        templates.rooms.Add(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
