using UnityEngine;

public class AsteroidScript : MonoBehaviour
{
    public int size; //The size of the asteroid, 3 being the biggest, then breaking into 2, and then to 1
    public float speed; //the speed that the asteroid will move at
    public float[] speeds = {0.1f, 0.25f, 0.5f}; //The set speeds from slowest to fastest
    public float[] sizes = {0.7f, 0.5f, 0.3f}; //The set sizes from biggest to smallest
    public int[] scoreValue = {20, 35, 60}; //The set scores values from biggest to smallest

    // Awake is called when the script instance is being loaded
    void Awake()
    {
        // Awake also runs on the split copies, so size is reset to 3 here. downSize() then lowers
        // it before Start reads it.
        size = 3; //the size will always start at 3
        speed = 1; //the speed will always start at 1
        // Every new instance, including copies of a hit asteroid, starts with this script and its
        // collider enabled.
        gameObject.GetComponent<AsteroidScript>().enabled = true; //enable this currently diabled script
        gameObject.GetComponent<PolygonCollider2D>().enabled = true; //enable the hit box collider on this asteroid
    }

    // Start is called before the first frame 
    void Start()
    {
        //the idea here is that the list is three items long. we need the asteroids list to start at 1 instead of 0, so we just subtract the size by three minus itself. 
        transform.localScale = new Vector3(sizes[3 - size], sizes[3 - size], sizes[3 - size]);
        speed = speeds[3 - size];
    }

    // Update is called once per frame
    void Update()
    {
        // Moves 3 * speed units/s along local x, so the spawn rotation sets the heading. Size 1
        // moves at 1.5 units/s.
        transform.Translate(3 * Time.deltaTime * speed, 0, 0, Space.Self); // we use translate instead of just changing the asteroid position, this causes it to move the way it is facing (forward) instead of right on the x axis

        //When the asteroid goes of view to the right, loop it to the other side
        if (transform.position.x > GeneralScript.right) //sees if x position is greater than the screen to the right
        {
            // Placed exactly on the opposite edge. The checks are strict, so the next frame does
            // not wrap it back.
            transform.position = new Vector3(GeneralScript.left, transform.position.y, 0); //we modify x position only
        }

        //When the asteroid goes of view to the left, loop it to the other side
        if (transform.position.x < GeneralScript.left) //sees if x position is less than the screen to the left
        {
            transform.position = new Vector3(GeneralScript.right, transform.position.y, 0); //we modify x position only
        }

        //When the asteroid goes of view to the up, loop it to the other side
        if (transform.position.y > GeneralScript.top) //sees if y position is greater than the screen to the top
        {
            transform.position = new Vector3(transform.position.x, GeneralScript.bottom, 0); //we modify y position only
        }

        //When the asteroid goes of view to the down, loop it to the other side
        if (transform.position.y < GeneralScript.bottom) //sees if y position is less than the screen to the bottom
        {
            transform.position = new Vector3(transform.position.x, GeneralScript.top, 0); //we modify y position only
        }
    }

    //This method lets asteroids spawn two smaller sized asteroids when they are shot
    public void downSize(int _size)
    {
        // Must be called right after Instantiate, before the copy's Start uses size for scale and
        // speed.
        size = _size - 1; //When an asteroid is hit, it will split into two new asteroids, so we can decrease size by 1
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        //When this asteroid collides with a bullet or the alien’s bullet
        if (col.tag.Equals("Bullet") || col.tag.Equals("AlienBullet"))
        {
            //If the asteroid that goes off is not the size of the smallest (1), the we continue downsizing
            if (size > 1) //if size is greater than one 
            {
                // The copies inherit this asteroid's position and rotation; each gets a fresh size
                // and heading below.
                GameObject temp1 = Instantiate(gameObject, transform.position, transform.rotation); //We instantiate a new asteroid
                GameObject temp2 = Instantiate(gameObject, transform.position, transform.rotation); //We instantiate a second new asteroid
                // The integer overload returns 0..360, so the two pieces always fly 180 degrees
                // apart.
                float randomAngle = Random.Range(0, 361); //this is a random angle between 0 and 360
                temp1.transform.Rotate(0, 0, randomAngle); //we rotate this asteroid by the random angle
                temp2.transform.Rotate(0, 0, (randomAngle - 180)); //we rotate this asteroid by the opposite direction of the first asteroid
                temp1.GetComponent<AsteroidScript>().downSize(size); //we downsize the first asteroid
                temp2.GetComponent<AsteroidScript>().downSize(size); //we downsize the second asteroid
            }
            // Only the player's bullets score, and only while the game is running. Size is this
            // asteroid's size before splitting, e.g. size 2 gives 35.
            if (!GeneralScript.gameOver && col.tag.Equals("Bullet")) //If the game is not over and the bullet hit anothe asteroid
            {
                GameObject.Find("Main Camera").GetComponent<GeneralScript>().score += scoreValue[3 - size]; //Add a score modifier based on the size of the asteroid that got hit
            }
            Destroy(col.gameObject); // destroy the bullet that hit it
            Destroy(gameObject); //we destroy its own gameObject
        }
    }

    
}
