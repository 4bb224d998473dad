using UnityEngine;

public class Destroyer : MonoBehaviour
{
    //get rid of the procedurally created room if the player doesn't go through with it.
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Anything except the player that enters this trigger is destroyed.
        if (!collision.gameObject.CompareTag("Player"))
        {
            Destroy(collision.gameObject);
        }
    }
}
