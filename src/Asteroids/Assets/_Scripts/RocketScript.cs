using UnityEngine;

public class RocketScript : MonoBehaviour
{
    private Renderer rocketRenderer; //the renderer of the ship
    public Sprite rocket; //the first sprite for the ship
    public Sprite rocketMove; //the second sprite for the ship
    private Rigidbody2D rocketRigidbody; //the rigidbody of the ship
    private float rocketSpriteHalfXSize; //half the x size of the sprite
    private float rocketSpriteHalfYSize; //half the y size of the sprite
    public float rocketSpeed;
    public float rocketRotateSpeed;
    public Transform bullet;
    private float iSeconds;
    private float lastHitTime;

    // Start is called before the first frame update
    void Start()
    {
        iSeconds = 3; //how long the player  gets invulnerable after a hit is taken
        lastHitTime = 0;
        rocketRotateSpeed = 300;
        rocketSpeed = 1.3f;
        rocketRigidbody = gameObject.GetComponent<Rigidbody2D>(); //getting ahold of the rigigbody from the rocket
        rocketRenderer = gameObject.GetComponent<Renderer>(); //getting ahold of the renderer from the rocket

        //sizes are used for teleporting the player over to the other side when they go off screen
        rocketSpriteHalfXSize = gameObject.GetComponent<BoxCollider2D>().bounds.size.x / 2; //we use bounds to get the x size from the rocket
        rocketSpriteHalfYSize = gameObject.GetComponent<BoxCollider2D>().bounds.size.y / 2; //we use bounds to get the y size from the rocket
        gameObject.GetComponent<BoxCollider2D>().enabled = false; //we don't need the boxcollider

    }

    // Update is called once per frame
    void Update()
    {
        //this part is the wrap around
        if (transform.position.x > GeneralScript.right + rocketSpriteHalfXSize) //if our position is greater then the x for our camera
        {
            // The strict comparison on the other side stops this position from wrapping straight
            // back on the next frame.
            transform.position = new Vector3(GeneralScript.left - rocketSpriteHalfXSize, transform.position.y, 0); //we go to the exact other side, with our position being completely off, long or "half" is essential for the a realistic feel
        }

        if (transform.position.x < GeneralScript.left - rocketSpriteHalfXSize) //if our position is less then the x for our camera
        {
            transform.position = new Vector3(GeneralScript.right + rocketSpriteHalfXSize, transform.position.y, 0); //we go to the exact other side, with our position being completely off, long or "half" is essential for the a realistic feel
        }

        if (transform.position.y > GeneralScript.top + rocketSpriteHalfYSize) //if our position is greater then the y for our camera
        {
            transform.position = new Vector3(transform.position.x, GeneralScript.bottom - rocketSpriteHalfYSize, 0); //we go to the exact other side, with our position being completely off, long or "half" is essential for the a realistic feel
        }

        if (transform.position.y < GeneralScript.bottom - rocketSpriteHalfYSize) //if our position is less then the y for our camera
        {
            transform.position = new Vector3(transform.position.x, GeneralScript.top + rocketSpriteHalfYSize, 0); //we go to the exact other side, with our position being completely off, long or "half" is essential for the a realistic feel
        }

        //Check to see if the rocket is moving
        if (gameObject.GetComponent<ConstantForce2D>().relativeForce.x > 0) //check if a forward force is applied
        {
            gameObject.GetComponentInChildren<SpriteRenderer>().sprite = rocketMove; //if it is it changes to the moving state
        } else
        {
            gameObject.GetComponentInChildren<SpriteRenderer>().sprite = rocket; //otherwise show the standard ship
        }

        if (Input.GetAxis("Vertical") != 0) //if the vertical button we have on our keyboard is clicked, replaces up arrow key
        {
            // The thrust is 13 along the ship's facing, applied by ConstantForce2D for as long as
            // the axis is held.
            gameObject.GetComponent<ConstantForce2D>().relativeForce = new Vector2(10 * rocketSpeed , 0); //it makes a constant force in the +x direction relative to the player
        } else
        {
            gameObject.GetComponent<ConstantForce2D>().relativeForce = new Vector2(0, 0); //we make it stop if no key is pressed
        }

        if (Input.GetAxis("Horizontal") != 0) //if the horizontal button is clicked(a or d or left/right arrow keys), we rotate the character
        {
            // A positive Horizontal input (right) gives a negative z rotation, turning the ship
            // clockwise at up to 300 degrees per second.
            transform.Rotate(new Vector3(0, 0, (rocketRotateSpeed * Input.GetAxis("Horizontal") * -1 * Time.deltaTime))); //we account for the car still rotating that is why we put the delta to account for the FPS speed rotation
        }
        
        if (Input.GetButtonDown("Fire1") || Input.GetKeyDown(KeyCode.Space)) //if left click or space bar is pressed
        {
            Instantiate(bullet, transform.position, transform.rotation); //We instantiate a bullet object at the reference bullet object, at our object's position, and with our objects rotation
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // For 3 s after a hit, further contacts are ignored. lastHitTime starts at 0, so the first
        // 3 s after load are also protected.
        if (Time.time > lastHitTime + iSeconds)
        {
            if (col.CompareTag("Asteroid")) //if the thing we collide with is an asteroid
            {
                // GeneralScript sees the lower count and removes a life icon; at 0 lives it shows
                // game over.
                Camera.main.GetComponent<GeneralScript>().playerLives--; //we decrease lives remaining
                // Returns to the origin, which is screen centre when the camera is centred on the
                // origin.
                gameObject.transform.position = new Vector3(0, 0); //go back to the middle of the screen
                lastHitTime = Time.time;
            }
            if (col.CompareTag("AlienBullet"))  //if the thing we collide with is an alien bullet
            {
                Camera.main.GetComponent<GeneralScript>().playerLives--; //we decrease lives remaining
                gameObject.transform.position = new Vector3(0, 0); //go back to the middle of the screen
                lastHitTime = Time.time;
            }
        }
    }
}
