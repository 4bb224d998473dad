using UnityEngine;

public class Shot : MonoBehaviour
{
    public float speed;

    private Transform player;
    private Player playerObject;
    private Vector2 target;


    // Start is called before the first frame update
    void Start()
    {
        //Look for the player object and set where it was at the time of instantiation
        player = GameObject.FindGameObjectWithTag("Player").transform;
        playerObject = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        // This is a snapshot of where the player was at spawn, so the shot never homes.
        target = new Vector2(player.position.x, player.position.y);
    }

    // Update is called once per frame
    void Update()
    {
        //uses the point the player was last at to fly towards
        transform.position = Vector2.MoveTowards(transform.position, target, speed * Time.deltaTime);

        // Exact equality holds because MoveTowards returns the target itself once it is within one
        // step.
        if(transform.position.x == target.x && transform.position.y == target.y)
        {
            DestroyProjectile();
        }
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            DestroyProjectile();
            // The hit lowers the player's lives through the Player component cached in Start.
            playerObject.lifePoints--;
        }
    }

    private void DestroyProjectile()
    {
        Destroy(gameObject);
    }
}
