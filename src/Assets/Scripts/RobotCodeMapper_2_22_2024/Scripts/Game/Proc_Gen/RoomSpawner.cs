/*
 * Fills one open doorway during level generation. About 0.1 s after Start, the spawner
 * instantiates a random room prefab from RoomTemplates that matches openingDirection, and it
 * destroys itself after waitTime seconds either way. The spawned flag is the only shared state:
 * spawners that overlap read each other's flag in OnTriggerEnter2D, so only one of them places a
 * closed room.
 */
using UnityEngine;

public class RoomSpawner : MonoBehaviour
{
  public bool spawned;
  public int openingDirection;
  // 1 --> Need bottom door
  // 2 --> Need top door
  // 3 --> Need left door
  // 4 --> Need right door
  private RoomTemplates templates;
  private int rand;
  public float waitTime = 4f;
  // Start is called before the first frame update
  void Start()
  {
    // Deferred self-destruct, so the spawner is removed after waitTime seconds whether or not it
    // produced a room.
    Destroy(gameObject, waitTime);
    templates = GameObject.FindGameObjectWithTag("Rooms").GetComponent<RoomTemplates>();
    // The short delay lets OnTriggerEnter2D set spawned first; Spawn then finds spawned true and
    // creates nothing.
    Invoke("Spawn", 0.1f);
  }

  // Update is called once per frame
  void Update()
  {

  }

  private void OnTriggerEnter2D(Collider2D collision)
  {
    if (collision.CompareTag("SpawnPoint"))
    {
      Debug.Log(this.gameObject.name);
      // Trace: spawners A and B overlap and neither has spawned. A's callback places the closed
      // room and sets A.spawned. B's callback then sees A.spawned true and only marks itself, so
      // one closed room results.
      if (collision.GetComponent<RoomSpawner>().spawned == false && spawned == false)
      {
        Instantiate(templates.closedRoom, transform.position, Quaternion.identity);
        Destroy(gameObject);

      }
      spawned = true;
    }
  }

  void Spawn()
  {
    if (spawned == false)
    {
      if (openingDirection == 1)
      {
        // Random.Range with ints excludes the upper bound, so 3 prefabs give an index from 0 to 2.
        // Each array needs at least one entry.
        rand = Random.Range(0, templates.bottomRooms.Length);
        Instantiate(templates.bottomRooms[rand], this.transform.position, templates.bottomRooms[rand].transform.rotation);
      }
      else if (openingDirection == 2)
      {
        rand = Random.Range(0, templates.topRooms.Length);
        Instantiate(templates.topRooms[rand], this.transform.position, templates.topRooms[rand].transform.rotation);
      }
      else if (openingDirection == 3)
      {
        rand = Random.Range(0, templates.leftRooms.Length);
        Instantiate(templates.leftRooms[rand], this.transform.position, templates.leftRooms[rand].transform.rotation);
      }
      else if (openingDirection == 4)
      {
        rand = Random.Range(0, templates.rightRooms.Length);
        Instantiate(templates.rightRooms[rand], this.transform.position, templates.rightRooms[rand].transform.rotation);
      }
      // Set even when openingDirection is outside 1 to 4, in which case nothing is created.
      spawned = true;
    }
  }
}
