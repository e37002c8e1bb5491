/*
 * Checks the ship's thrust, turning, wrapping and firing, the life an alien bullet takes, and the
 * three seconds after the start and after each hit in which it cannot be hit.
 */
using UnityEngine;
using Xunit;

public class ShipTests
{
    [Fact]
    public void ThrustSpeedsTheShipUpTheWayItFacesAndItTurnsAndWraps()
    {
        Game.Start();
        Transform ship = Game.Ship;
        Game.Frames(30, "up");
        float firstHalfSecond = ship.position.x;
        Game.Frames(30, "up");

        Assert.Equal(13, ship.GetComponent<ConstantForce2D>().relativeForce.x, 3);
        Assert.Equal("rocketMove", ship.GetComponent<SpriteRenderer>().sprite.name);
        // With force 13, mass 1 and drag 2, each frame adds 13/60 to the speed and then keeps
        // 29/30 of it, so the second half second covers more ground than the first.
        Assert.True(firstHalfSecond > 0.5f && ship.position.x - firstHalfSecond > firstHalfSecond);
        Assert.Equal(0, ship.position.y, 3);

        Game.Frames(2);
        Assert.Equal(0, ship.GetComponent<ConstantForce2D>().relativeForce.x);
        Assert.Equal("rocket", ship.GetComponent<SpriteRenderer>().sprite.name);

        Game.Frames(30, "right");
        // Thirty frames of right give -150 degrees, 5 degrees a frame clockwise.
        Assert.Equal(-150, ship.rotation.angle, 2);

        ship.position = new Vector3(GeneralScript.right + 0.6f, 0);
        Game.Frames(1);
        Assert.True(ship.position.x < GeneralScript.left);
    }

    [Fact]
    public void FireShootsOneBulletAPressThatFliesAndIsGone()
    {
        Game.Start();
        Game.Clear("Asteroid");
        Game.Frames(30, "space");

        Transform bullet = Assert.Single(Game.All("Bullet")).transform;
        // Fire held for 30 frames gives one bullet, as only the first frame is a new press; it is
        // expected 12 units a second × 29 frames = 5.8 along x.
        Assert.Equal(29 * 12 / 60f, bullet.position.x, 2);
        Assert.Equal(0, bullet.position.y, 3);

        Game.Frames(1);
        Game.Frames(1, "space");
        Assert.Equal(2, Game.All("Bullet").Length);

        Game.Frames(20);
        Assert.Single(Game.All("Bullet"));
    }

    [Fact]
    public void AnAlienBulletTakesALifeAndSendsTheShipToTheCentre()
    {
        GeneralScript general = Game.Start();
        Game.KeepOneAsteroid(new Vector3(-6, 3));
        Game.Ship.position = new Vector3(2, 2);
        Game.Frames(190);
        Object.Instantiate(Game.AlienBullet(general), new Vector3(4, 2), default);
        // Past the 3 s grace, a bullet 2 units from the ship at the 5 units a second seen in
        // AlienTests arrives in 24 of these 30 frames.
        Game.Frames(30);

        Assert.Equal(2, general.playerLives);
        Assert.Equal(2, general.visiblePlayerLives.Length);
        Assert.Equal(0, Game.Ship.position.x);
        Assert.Equal(0, Game.Ship.position.y);
    }

    [Fact]
    public void TheShipCannotBeHitInTheFirstThreeSecondsNorForThreeAfterAHit()
    {
        GeneralScript general = Game.Start();
        GameObject asteroid = Game.KeepOneAsteroid(Game.Ship.position);
        general.lastAlienSpawned = 1000; // no alien to break the asteroid
        Game.Frames(2);
        Assert.Equal(3, general.playerLives);

        // a hit sends the ship back to the centre; a miss leaves it where it was
        foreach ((int frames, int lives, int shipX) in new[] { (185, 2, 0), (2, 2, 1), (185, 1, 0) })
        {
            // Moving the asteroid away ends the overlap, so putting both at (1,1) starts a new
            // one; the hit at about 3.13 s counts, the one 4 frames later falls in the grace, and
            // the one about 191 frames after the first counts.
            asteroid.transform.position = new Vector3(-6, 3);
            Game.Frames(frames);
            Game.Ship.position = asteroid.transform.position = new Vector3(1, 1);
            Game.Frames(2);
            Assert.Equal(lives, general.playerLives);
            Assert.Equal(shipX, Game.Ship.position.x);
        }
    }
}
