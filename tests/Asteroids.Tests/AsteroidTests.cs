/*
 * Checks that ship bullets split asteroids and score by size, except after game over, that
 * asteroids drift the way they face and wrap, and that the spawn interval follows their number and
 * spawning stops at game over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AsteroidTests
{
    /// <summary>
    /// Parks every asteroid at (-4,3), then puts this one at (2,0) on the +x line the unturned ship
    /// fires along from the origin, and gives one fresh press of fire 15 frames to land.
    /// </summary>
    static void ShootAsteroid(GameObject asteroid)
    {
        foreach (GameObject other in Game.All("Asteroid"))
        {
            other.transform.position = new Vector3(-4, 3);
        }
        asteroid.transform.position = new Vector3(2, 0);
        Game.Frames(1, "space");
        Game.Frames(15);
    }

    [Fact]
    public void ABulletBreaksAsteroidsIntoSmallerOnesAndScoresBySize()
    {
        GeneralScript general = Game.Start();
        Game.KeepOneAsteroid(new Vector3(-4, 3));
        // Destroy only marks the extra asteroids; this frame removes them, so the loop below sees
        // just the one kept.
        Game.Frames(1);

        // Shooting the size 3 leaves two size 2 pieces (+20); a size 2 leaves its twin and two
        // size 1 (+35, 55); a size 1 just goes (+60, 115), leaving sizes 1 and 2.
        foreach ((int size, int score, int left) in new[] { (3, 20, 2), (2, 55, 3), (1, 115, 2) })
        {
            ShootAsteroid(Game.All("Asteroid").First(a => a.GetComponent<AsteroidScript>().size == size));
            Assert.Equal(score, general.score);
            Assert.Equal(left, Game.All("Asteroid").Length);
            Assert.Empty(Game.All("Bullet"));
        }
        Assert.Equal(new[] { 1, 2 }, Game.All("Asteroid").Select(a => a.GetComponent<AsteroidScript>().size).Order());
    }

    [Fact]
    public void HitsScoreNothingOnceTheGameIsOver()
    {
        GeneralScript general = Game.Start();
        general.playerLives = 0;
        ShootAsteroid(Game.KeepOneAsteroid(new Vector3(2, 0)));

        Assert.Equal(0, general.score);
        Assert.Equal(2, Game.All("Asteroid").Length);
    }

    [Fact]
    public void AsteroidsDriftTheWayTheyFaceAndWrap()
    {
        Game.Start();
        GameObject asteroid = Game.KeepOneAsteroid(new Vector3(-4, 2));
        asteroid.transform.rotation = new Quaternion { angle = 90 };
        Game.Frames(60);

        Assert.Equal(0.7f, asteroid.transform.localScale.x);
        Assert.Equal(-4, asteroid.transform.position.x, 3);
        Assert.Equal(2.3, asteroid.transform.position.y, 2);

        asteroid.transform.position = new Vector3(-4, GeneralScript.top);
        Game.Frames(1);
        Assert.Equal(GeneralScript.bottom, asteroid.transform.position.y);
    }

    [Fact]
    public void NewAsteroidsComeSlowerAsTheFieldFillsAndNotAfterGameOver()
    {
        GeneralScript general = Game.Start();
        Assert.Equal(4, general.asteroidSpawnTime);

        Game.KeepOneAsteroid(new Vector3(-4, 3));
        // The first frame removes the destroyed asteroids and the second sees one left; the
        // interval is expected to be 4 with five asteroids, 2 with one and 8 with eight.
        Game.Frames(2);
        Assert.Equal(2, general.asteroidSpawnTime);
        Game.Frames(120);
        Assert.Equal(2, Game.All("Asteroid").Length);

        for (int i = 0; i < 6; i++)
        {
            Object.Instantiate(general.asteroidObject, new Vector3(-4, 3), default);
        }
        Game.Frames(1);
        Assert.Equal(8, general.asteroidSpawnTime);

        Game.Clear("Asteroid");
        general.playerLives = 0;
        Game.Frames(300);
        Assert.Empty(Game.All("Asteroid"));
    }
}
