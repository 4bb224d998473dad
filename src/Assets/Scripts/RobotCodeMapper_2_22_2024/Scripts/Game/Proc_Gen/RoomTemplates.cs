/*
 * Holds the room prefabs grouped by the door a spawner needs, the closed-off room and the list of
 * placed rooms. Once waitTime has counted down in Update, it places the boss a single time at the
 * position of the last room in the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoomTemplates : MonoBehaviour
{
  // Designates rooms
  public GameObject[] bottomRooms;
  public GameObject[] topRooms;
  public GameObject[] leftRooms;
  public GameObject[] rightRooms;
  public GameObject closedRoom;

  public List<GameObject> rooms;

  public float waitTime;
  public GameObject boss;
  private bool spawnedBoss;
  private float roomCountDivide;
  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {
    if (waitTime <= 0 && spawnedBoss == false)
    {
      roomCountDivide = Mathf.Floor(rooms.Count / 4);

      Debug.Log("Room Count: " + rooms.Count);
      // Only the final index instantiates. With an empty list nothing spawns, spawnedBoss stays
      // false and the check repeats every frame.
      for (int i = 0; i < rooms.Count; i++)
      {
        if (i == rooms.Count - 1)
        {
          Instantiate(boss, rooms[i].transform.position, Quaternion.identity);
          spawnedBoss = true;
        }
      }
    }
    else
    {
      if (spawnedBoss == false)
      {

        waitTime -= Time.deltaTime;
      }
    }
  }
}
