/*
 * Drives the scene through Game's helpers to check when an alien comes, how it fires, chases and
 * is shot, and where an alien bullet flies, what it breaks and when it goes.
 */
using UnityEngine;
using Xunit;

public class AlienTests
{
    [Fact]
    public void AnAlienComesEverySixSecondsFiresAndChasesTheShipUntilShot()
    {
        GeneralScript general = Game.Start();
        Game.Clear("Asteroid");
        general.lastAsteroidSpawned = 1000; // no asteroid in the alien's way
        // Start ran one frame, so after these Time.time is 356/60, about 5.93 s; ten more frames
        // pass six seconds.
        Game.Frames(355);
        Assert.Empty(Game.All("Alien"));

        Game.Frames(10);
        Transform alien = Assert.Single(Game.All("Alien")).transform;
        Assert.Single(Game.All("AlienBullet"));
        // The ship never left the origin, so this is the alien's distance to it; one second later
        // it must be 1 unit less.
        float distance = Distance(alien.position);
        Game.Frames(60);
        Assert.Equal(distance - 1, Distance(alien.position), 2);

        Game.Frames(110);
        Assert.Empty(Game.All("AlienBullet"));
        Game.Frames(15);
        Assert.Single(Game.All("AlienBullet"));

        alien.position = new Vector3(2, 0);
        Game.Frames(1, "space");
        Game.Frames(15);
        Assert.Empty(Game.All("Alien"));
        Assert.Empty(Game.All("Bullet"));
    }

    static float Distance(Vector3 from) => System.MathF.Sqrt(from.x * from.x + from.y * from.y);

    [Fact]
    public void AlienBulletsFlyToWhereTheShipWasBreakAsteroidsScoreNothingAndGo()
    {
        GeneralScript general = Game.Start();
        Game.KeepOneAsteroid(new Vector3(-4, -3));
        Transform shot = Object.Instantiate(Game.AlienBullet(general), new Vector3(4, 3), default);
        Object.Instantiate(Game.AlienBullet(general), new Vector3(-4, -3), default);
        Game.Frames(30);

        // From (4,3) toward the ship at the origin, 0.5 s at the expected 5 units a second covers
        // 2.5 of the 5 units, leaving (2,1.5); moving the ship below must not steer it off that
        // line.
        Assert.Equal(2, shot.position.x, 1);
        Assert.Equal(1.5, shot.position.y, 1);
        Assert.Equal(2, Game.All("Asteroid").Length);
        Assert.Equal(0, general.score);
        Assert.Single(Game.All("AlienBullet"));

        Game.Ship.position = new Vector3(0, 3);
        Game.Frames(30);
        Assert.Equal(0, shot.position.x, 1);
        Assert.Equal(0, shot.position.y, 1);
        Game.Frames(35);
        Assert.Empty(Game.All("AlienBullet"));
    }
}
