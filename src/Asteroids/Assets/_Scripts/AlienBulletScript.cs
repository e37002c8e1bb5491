using UnityEngine;

public class AlienBulletScript : MonoBehaviour
{
    public GameObject rocketObject; //The player’s object stored for easier access
    private Vector3 oldRocketPos;//A vector containing the player’s position when the Alien fired]
    public float bulletSpeed; // the speed that our bullet will move at

    // Start is called before the first frame update
    void Start()
    {
        rocketObject = GameObject.FindGameObjectWithTag("Player");
        bulletSpeed = 5f;
        // Aim is taken once, at spawn; z is left at 0, so later player movement does not steer the
        // bullet.
        oldRocketPos = new Vector3(rocketObject.transform.position.x, rocketObject.transform.position.y);
        transform.right = oldRocketPos - transform.position;
        transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        Destroy(gameObject, 1.5f); // we destroy our gameObject after a certain time

    }

    // Update is called once per frame
    void Update()
    {
        // Local x was pointed at the player above; at 5 units/s over 1.5 s the range is about 7.5
        // units.
        transform.Translate(new Vector3(1, 0) * Time.deltaTime * bulletSpeed, Space.Self);
    }
}
