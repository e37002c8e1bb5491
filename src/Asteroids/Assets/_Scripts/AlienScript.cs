using UnityEngine;

public class AlienScript : MonoBehaviour
{
    public Transform alienBullet; //Reference to instantiate the bullet
    public Transform rocket; //The player’s location
    private float lastFireTime; //Last time the Alien fired
    private float fireRate; //The rate it fires with

    // Start is called before the first frame update
    void Start()
    {
        rocket = GameObject.FindGameObjectWithTag("Player").transform; // The player's Transform to follow
        // Fires once on spawn; after that, a shot comes on the first frame more than 3 s after the
        // previous one.
        Instantiate(alienBullet, transform.position, transform.rotation); //Fire at start
        lastFireTime = Time.time; //the bullet fired at start is the last one fired
        fireRate = 3;
    }

    // Update is called once per frame
    void Update()
    {
        //If the time elasped is greater than the last bullet fire time plus the firing rate
        if (Time.time > lastFireTime + fireRate)
        {
            //Instantiate a bullet aiming towards the player
            Instantiate(alienBullet, transform.position, transform.rotation);
            lastFireTime = Time.time;
        }
        //Move towards the player   
        transform.position = Vector3.MoveTowards(transform.position, rocket.position, 1 * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // The alien and whatever hit it are both removed; the player's own collision is handled in
        // RocketScript.
        if (col.tag.Equals("Bullet") || col.tag.Equals("Asteroid"))
        {
            Destroy(gameObject);
            Destroy(col.gameObject);
        }
    }
}
