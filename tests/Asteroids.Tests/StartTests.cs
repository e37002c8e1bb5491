using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartingAGameSetsTheFieldLivesAndEdges()
    {
        GeneralScript general = Game.Start();

        Assert.Equal(5, Game.All("Asteroid").Length);
        Assert.Equal(3, general.visiblePlayerLives.Length);
        Assert.NotNull(GameObject.Find("Life(Clone)"));
        Assert.Null(GameObject.Find("GameOver"));
        Assert.Null(GameObject.Find("ScoreText"));
        Assert.Null(GameObject.Find("HighScoreText"));
        Assert.Equal(0, general.score);
        Assert.Equal(5, GeneralScript.top);
        Assert.Equal(-5, GeneralScript.bottom);
        Assert.Equal(5 * 16 / 9f, GeneralScript.right, 4);
        Assert.Equal(-5 * 16 / 9f, GeneralScript.left, 4);
        foreach (GameObject asteroid in Game.All("Asteroid"))
        {
            Vector3 position = asteroid.transform.position;
            Assert.True(System.Math.Abs(position.y) >= 0.95f * 5 || position.x >= 0.9f * GeneralScript.right);
        }
    }
}
