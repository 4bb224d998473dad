using UnityEngine;

public class Player : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Each Shot hit lowers this by one. The life icons go at 2, 1 and 0, and anything below 0
    /// loads the next scene.
    /// </summary>
    public int lifePoints = 3;

    private Rigidbody2D rb2D;
    private Vector2 moveVelocity;

    private GameObject firstLife;
    private GameObject secondLife;
    private GameObject thirdLife;

    private LevelLoader levelLoader;


    // Start is called before the first frame update
    void Start()
    {
        rb2D = GetComponent<Rigidbody2D>();
        firstLife = GameObject.FindGameObjectWithTag("FirstLife");
        secondLife = GameObject.FindGameObjectWithTag("SecondLife");
        thirdLife = GameObject.FindGameObjectWithTag("ThirdLife");
        levelLoader = GameObject.FindGameObjectWithTag("LevelLoader").GetComponent<LevelLoader>();
    }

    // Update is called once per frame
    void Update()
    {
        //handle movement
        Vector2 moveInput = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
        // Normalizing keeps diagonal input from being faster than straight input. speed is in
        // units per second.
        moveVelocity = moveInput.normalized * speed;

        //destroying the life points after the get hit
        if (lifePoints == 2) {
            Destroy(firstLife);
        } else if (lifePoints == 1) {
            Destroy(secondLife);
        } else if (lifePoints == 0) {
            Destroy(thirdLife);
        } else if(lifePoints < 0) {
            Debug.Log("has been killed");
            //if life is under 0, go through this nonsense
            levelLoader.LoadNextScene();
        }
    }

    //Nothing will really happen here... unless you get lost
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Boss"))
        {
            // Touching the Boss jumps straight to the final scene.
            levelLoader.LoadFinalScene();
        }
    }

    //sets the position
    private void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the velocity set in
        // Update is applied once per physics step.
        rb2D.MovePosition(rb2D.position + moveVelocity * Time.deltaTime);
    }
}
