// The start: loads SampleScene, holds the keys read from standard input a line at a time, runs 60 frames a
// second and prints what the screen shows once a second of game time and when the input ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static readonly Dictionary<string, string> keys = new Dictionary<string, string>
    {
        ["up"] = "up", ["down"] = "down", ["left"] = "left", ["right"] = "right", ["fire"] = "space", ["esc"] = "escape"
    };

    public static void Main()
    {
        // Prefs live in a file beside the program, so the high score carries over from one run to
        // the next.
        PlayerPrefs.path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        SceneManager.Register("SampleScene", SampleScene.Build);
        SceneManager.LoadScene("SampleScene");
        int frame = 0;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // the words held together, then how many frames to hold them; a bare number waits
            int frames = 1;
            List<string> held = new List<string>();
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                // A number anywhere on the line sets the frame count, and the last one wins. "up
                // fire 30" holds up and space for 30 frames, while 0 or less steps nothing.
                if (int.TryParse(word, out int number)) frames = number;
                else if (keys.TryGetValue(word, out string key)) held.Add(key);
                else Console.Error.WriteLine("unknown key: " + word);
            }
            // Keys stay held only for this line's frames; the next line replaces them.
            Input.SetKeys(held.ToArray());
            for (int i = 0; i < frames; i++)
            {
                Engine.Step();
                if (++frame % 60 == 0) PrintScreen();
            }
        }
        // Skipped when the last frame already printed. Also skipped when no frame ran, since the
        // scene is built only by the first Step.
        if (frame % 60 != 0) PrintScreen();
    }

    static void PrintScreen()
    {
        GeneralScript general = Camera.main.GetComponent<GeneralScript>();
        Transform ship = GameObject.FindGameObjectWithTag("Player").transform;
        // Wraps any angle into 0 to 359, so -150 prints as 210.
        float heading = (ship.rotation.angle % 360 + 360) % 360;
        Console.WriteLine($"t={Time.time:0.0} score={general.score} lives={general.visiblePlayerLives.Length} ship=({ship.position.x:0.00},{ship.position.y:0.00}) {heading:0} "
            + string.Join(" ", new[] { "Asteroid", "Alien", "Bullet", "AlienBullet" }.Select(tag => tag + "=" + GameObject.FindGameObjectsWithTag(tag).Length)));
        if (GameObject.Find("GameOver") != null) Console.WriteLine("GAME OVER");
        foreach (string name in new[] { "ScoreText", "HighScoreText" })
        {
            GameObject text = GameObject.Find(name);
            if (text != null) Console.WriteLine(text.GetComponent<Text>().text);
        }
    }
}
