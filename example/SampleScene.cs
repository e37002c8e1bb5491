// The host's part: builds what SampleScene holds, wired as the inspector would. Sprites are blank placeholders;
// collider sizes, mass and drag are the stand-in's own.
using UnityEngine;
using UnityEngine.UI;

public static class SampleScene
{
    public static void Build()
    {
        GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        Camera view = mainCamera.AddComponent<Camera>();
        view.orthographicSize = 5;
        // With orthographicSize 5, the tests expect the field's edges at ±5 high and ±5·16/9 ≈
        // ±8.89 wide.
        view.aspect = 16 / 9f;
        // Program and the tests reach GeneralScript through Camera.main, so it must sit on this
        // camera.
        GeneralScript general = mainCamera.AddComponent<GeneralScript>();

        GameObject player = new GameObject("Player") { tag = "Player" };
        RocketScript rocket = player.AddComponent<RocketScript>();
        rocket.rocket = new Sprite { name = "rocket" };
        rocket.rocketMove = new Sprite { name = "rocketMove" };
        rocket.bullet = MakePrefab<BulletScript>("Bullet", 1).transform;
        Rigidbody2D body = player.AddComponent<Rigidbody2D>();
        body.drag = 2;
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<PolygonCollider2D>().size = new Vector2(0.8f, 0.8f); // the hit box, as RocketScript turns the box off
        player.AddComponent<ConstantForce2D>();
        player.AddComponent<SpriteRenderer>();

        // The box scales with the clone's localScale; the tests see 0.7 at one size, which gives
        // 1.6 × 0.7 = 1.12.
        general.asteroidObject = MakePrefab<AsteroidScript>("Asteroid", 1.6f).transform;
        GameObject alien = MakePrefab<AlienScript>("Alien", 1);
        alien.GetComponent<AlienScript>().alienBullet = MakePrefab<AlienBulletScript>("AlienBullet", 1).transform;
        general.alienObject = alien.transform;
        GameObject life = GameObject.MakePrefab("Life");
        life.AddComponent<SpriteRenderer>();
        general.livesSprites = life.transform;

        // These three enter the scene at once, unlike the prefabs. GameObject.Find sees them only
        // while they are active.
        general.gameoverSprite = new GameObject("GameOver");
        general.gameoverSprite.AddComponent<SpriteRenderer>();
        general.scoreText = new GameObject("ScoreText").AddComponent<Text>();
        general.highScoreText = new GameObject("HighScoreText").AddComponent<Text>();
    }

    // A prefab tagged with its name, with a collider of the given size and its script
    static GameObject MakePrefab<T>(string name, float size) where T : MonoBehaviour, new()
    {
        // Being out of the scene, the prefab's script gets no Awake; each clone gets its own.
        GameObject prefab = GameObject.MakePrefab(name);
        // Tests and the printed counts find clones by this tag.
        prefab.tag = name;
        prefab.AddComponent<PolygonCollider2D>().size = new Vector2(size, size);
        prefab.AddComponent<T>();
        return prefab;
    }
}
