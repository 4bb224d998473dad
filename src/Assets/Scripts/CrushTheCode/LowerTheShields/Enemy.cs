/*
 * Moves a 2D enemy so it keeps its distance from the object tagged Player, and spawns the shot
 * prefab on a repeating timer.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    [Header("Stats")]
    public float speed;
    public float stoppingDistance;
    public float nearDistance;
    public float startTimeBtwShots;
    public float retreatDistance;

    /// <summary>
    /// This timer starts at 0, so the first Update shoots at once. It is then reset to
    /// startTimeBtwShots and counted down by deltaTime until it reaches 0 again.
    /// </summary>
    private float timeBtwShots;

    [Header("References")]
    public GameObject shot;

    private Transform player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {

        // A negative step in MoveTowards moves away from the target. For example, with
        // nearDistance 2 and stoppingDistance 5: at distance 1 the enemy backs off, at 7 it
        // approaches, and at 3 it holds its position.
        if(Vector2.Distance(transform.position, player.position) < nearDistance)
        {
            transform.position = Vector2.MoveTowards(transform.position, player.position, -speed * Time.deltaTime);
        }
        else if (Vector2.Distance(transform.position, player.position) > stoppingDistance)
        {
            transform.position = Vector2.MoveTowards(transform.position, player.position, speed * Time.deltaTime);
        } else if (Vector2.Distance(transform.position, player.position) < stoppingDistance && Vector2.Distance(transform.position, player.position) > nearDistance)
        {
            transform.position = transform.position;
        } else if (Vector2.Distance(transform.position, player.position) < retreatDistance)
        {
            transform.position = Vector2.MoveTowards(transform.position, player.position, -speed * Time.deltaTime);
        }



        //if shooting 
        if(timeBtwShots <= 0)
        {
            //shoot
            Instantiate(shot, transform.position, Quaternion.identity);

            //reset the timer
            timeBtwShots = startTimeBtwShots;

        } else
        {
            //dont start shots
            timeBtwShots -= Time.deltaTime;
        }
    }
}
