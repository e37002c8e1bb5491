/*
 * Checks the scene's first state and screen edges, the score texts shown at game over, a high
 * score kept in the prefs file across runs, and escape rebuilding the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    [Fact]
    public void StartingAGameSetsTheFieldLivesAndEdges()
    {
        GeneralScript general = Game.Start();

        Assert.Equal(5, Game.All("Asteroid").Length);
        Assert.Equal(3, general.visiblePlayerLives.Length);
        Assert.NotNull(GameObject.Find("Life(Clone)"));
        Assert.Null(GameObject.Find("GameOver"));
        // Find sees only active objects in the scene, so the game-over sprite and both texts must
        // be hidden or gone after the first frame.
        Assert.Null(GameObject.Find("ScoreText"));
        Assert.Null(GameObject.Find("HighScoreText"));
        Assert.Equal(0, general.score);
        Assert.Equal(5, GeneralScript.top);
        Assert.Equal(-5, GeneralScript.bottom);
        // The camera's half height is orthographicSize 5, so the right edge is 5 × 16/9 ≈ 8.889.
        Assert.Equal(5 * 16 / 9f, GeneralScript.right, 4);
        Assert.Equal(-5 * 16 / 9f, GeneralScript.left, 4);
        foreach (GameObject asteroid in Game.All("Asteroid"))
        {
            Vector3 position = asteroid.transform.position;
            Assert.True(System.Math.Abs(position.y) > 0.94f * GeneralScript.top || position.x > 0.89f * GeneralScript.right); // near the top or bottom, or at the right
        }
    }

    static string[] GameOverWithScore(GeneralScript general, int score)
    {
        general.score = score;
        general.playerLives = 0;
        Game.Frames(1);
        // One frame after lives reach 0 both texts are expected to be showing, or Find would give
        // null here.
        return new[] { GameObject.Find("ScoreText").GetComponent<Text>().text, GameObject.Find("HighScoreText").GetComponent<Text>().text };
    }

    [Fact]
    public void GameOverShowsTheScoresAndTheHighScoreOutlivesTheProgram()
    {
        Assert.Equal(new[] { "Score = 120", "High Score = 120" }, GameOverWithScore(Game.Start(), 120));
        Assert.NotNull(GameObject.Find("GameOver"));

        Time.time = 0; // the program started again, with the same prefs file
        // Load keeps the prefs file that Start deleted, so 120 from the first game still beats 50.
        Assert.Equal(new[] { "Score = 50", "High Score = 120" }, GameOverWithScore(Game.Load(), 50));
    }

    [Fact]
    public void EscapeRestartsWithAFreshFieldAndKeepsTheHighScore()
    {
        GeneralScript general = Game.Start();
        general.score = 80;
        general.playerLives = 1;
        Game.Frames(1);
        Game.Frames(1, "escape");
        // The escape frame only asks for the scene; it is rebuilt, with a new GeneralScript, at
        // the start of this next frame.
        Game.Frames(1);

        GeneralScript fresh = Camera.main.GetComponent<GeneralScript>();
        Assert.NotSame(general, fresh);
        Assert.Equal(0, fresh.score);
        Assert.Equal(3, fresh.visiblePlayerLives.Length);
        Assert.Equal(5, Game.All("Asteroid").Length);
        Assert.Null(GameObject.Find("GameOver"));
        Assert.Equal(80, PlayerPrefs.GetInt("highScore"));
    }
}
