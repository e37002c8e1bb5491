using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GeneralScript : MonoBehaviour
{
    public int score;
    public float[] asteroidSpawnTimes = { 2, 4, 8 };
    public static float top;
    public static float bottom;
    public static float right;
    public static float left;
    public static int startNumAsteroids;
    public Transform asteroidObject;
    public float lastAsteroidSpawned;
    public float asteroidSpawnTime;
    public float alienSpawnTime;
    public float lastAlienSpawned;
    public Transform alienObject;
    public Transform livesSprites;
    public int playerLives;
    public Transform[] visiblePlayerLives;
    public GameObject gameoverSprite;
    public Text scoreText;
    public Text highScoreText;
    public static bool gameOver;

    // Start is called before the first frame update
    void Start()
    {
        alienSpawnTime = 6;
        lastAlienSpawned = 0;
        gameOver = false;
        asteroidSpawnTime = 10;
        lastAsteroidSpawned = 0;
        gameoverSprite.SetActive(false); //disable these sprites and text
        scoreText.gameObject.SetActive(false);
        highScoreText.gameObject.SetActive(false);
        startNumAsteroids = 5;
        score = 0; //Score always set to 0 

        // orthographicSize is half the view height. For example, size 5 at aspect 16/9 gives top 5
        // and right about 8.89.
        top = Camera.main.orthographicSize;
        bottom = -top;
        right = top * Camera.main.aspect;
        left = -right;

        playerLives = 3; //Player starts with 3 lives
        visiblePlayerLives = new Transform[playerLives]; // the total amount of lives is used to visually display how many lives the player has, starts at 3
        // Life icons start at 90% toward the top-left corner and are spaced 0.7 units apart to the
        // right.
        Vector3 lifeSpawnLocation = new Vector3((left * 0.9f), (top * 0.9f));
        for (int i = 0; i < playerLives; i++)
        {
            visiblePlayerLives[i] = Instantiate(livesSprites, lifeSpawnLocation, transform.rotation);
            lifeSpawnLocation += new Vector3(0.7f, 0);
        }


        for (int i = 0; i < startNumAsteroids; i++)
        {
            SpawnAsteroid(); //Spawn our asteroids we just when we start
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Aliens spawn every 6 s, and this does not check gameOver.
        if (Time.time > lastAlienSpawned + alienSpawnTime)
        {
            SpawnAlien();
        }

        // GetInt returns 0 when no high score has been saved. The score stops being saved once the
        // game is over.
        if (score > PlayerPrefs.GetInt("highScore") && !gameOver) //If score is greater than the highscore and the game is not over
        {
            PlayerPrefs.SetInt("highScore", score); //change the high score
        }

        //Cancel button will reload the scene
        if (Input.GetAxis("Cancel") != 0) //if cancel button is pressed
        {
            SceneManager.LoadScene("SampleScene"); //load the scene
        }

        // Removes at most one icon per frame. When lives are one fewer than icons, the icon at
        // index playerLives is the last one.
        if (playerLives < visiblePlayerLives.Length && playerLives >= 0)
        {
            Destroy(visiblePlayerLives[playerLives].gameObject);
            // Keeps visiblePlayerLives.Length equal to the number of icons still shown.
            visiblePlayerLives = PopLastIndex(visiblePlayerLives);
        }

        if (playerLives <= 0)
        {
            gameoverSprite.SetActive(true); //we enable our gameoverText
            scoreText.gameObject.SetActive(true);
            scoreText.text = "Score = " + score;
            highScoreText.gameObject.SetActive(true);
            highScoreText.text = "High Score = " + PlayerPrefs.GetInt("highScore");
            gameOver = true;
        }

        //When the asteroids on the screen reach certain ammounts, up the spawn time ~ probably good to add more conditions if you want to challenge the player more than it already does
        if (GameObject.FindGameObjectsWithTag("Asteroid").Length > 7)
        {
            asteroidSpawnTime = asteroidSpawnTimes[2];
        } else if (GameObject.FindGameObjectsWithTag("Asteroid").Length > 4)
        {
            asteroidSpawnTime = asteroidSpawnTimes[1];
        } else
        {
            asteroidSpawnTime = asteroidSpawnTimes[0];
        }

        if (Time.time > lastAsteroidSpawned + asteroidSpawnTime && !gameOver) //If the game is not over and time has passed + spawn time
        {
            lastAsteroidSpawned = Time.time; //update last spawn time
            SpawnAsteroid(); //Spawn new asteroid
        }
    }

    Transform[] PopLastIndex(Transform[] list)
    {
        // Needs at least one element. The caller only calls it when playerLives < Length, so
        // Length is at least 1.
        Transform[] newList = new Transform[list.Length - 1];
        // Copy the array, except for last index
        for (int i = 0; i < newList.Length; i++)
        {
            newList[i] = list[i];
        }
        return newList;
    }

    void SpawnAsteroid()
    {
        // The integer overload returns 1 or 2, giving a 50/50 chance of flipping Y.
        int random = Random.Range(1, 3);
        float randomX = Random.Range(left, right);
        float randomY;
        if (randomX < (right * 0.9) && (right > left * 0.9))
        {
            randomY = Random.Range(top * 0.95f, top);
        } else
        {
            randomY = Random.Range(bottom, top);
        }

        if (random == 1) //50/50 that the Y axis will be positive or negative
        {
            randomY = -randomY;
        }

        Transform newAsteroid = Instantiate(asteroidObject, new Vector3(randomX, randomY), transform.rotation); //Spawn the new asteroid
        newAsteroid.transform.Rotate(new Vector3(0, 0, Random.Range(0, 361)), Space.Self); //rotate the new asteroid
    }

    void SpawnAlien()
    {
        int random = Random.Range(1, 3);
        float randomX = Random.Range(left, right);
        float randomY;
        if (randomX < (right * 0.9) && (right > left * 0.9))
        {
            randomY = Random.Range(top * 0.95f, top);
        }
        else
        {
            randomY = Random.Range(bottom, top);
        }

        if (random == 1) //50/50 that the Y axis will be positive or negative
        {
            randomY = -randomY;
        }

        Instantiate(alienObject, new Vector3(randomX, randomY), transform.rotation); //Spawn the new alien
        lastAlienSpawned = Time.time;
    }
}
