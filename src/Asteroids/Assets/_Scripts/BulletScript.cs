using UnityEngine;

public class BulletScript : MonoBehaviour
{
    private float destroyTime;

    // Start is called before the first frame update
    void Start()
    {
        destroyTime = 0.75f;
        transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
    }

    // Update is called once per frame
    void Update()
    {
        // At 12 units/s with a 0.75 s lifetime, a bullet travels about 9 units.
        transform.Translate(12 * Time.deltaTime, 0, 0, Space.Self); // we use translate instead of just changing position, this causes it to move the way it is facing (forward) instead of right on the x axis
        // The lifetime timer is set again on every frame.
        Destroy(gameObject, destroyTime); // we destroy our gameObject after a certain time

        //When the asteroid goes of view to the right, loop it to the other side
        if (transform.position.x > GeneralScript.right) //sees if x position is greater than the screen to the right
        {
            // Wraps like an asteroid, so a bullet can leave one edge and hit something near the
            // opposite edge.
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
}
