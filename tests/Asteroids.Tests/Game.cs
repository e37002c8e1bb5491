// Loads SampleScene from example/ as the start does, holds keys and steps frames through the stand-in engine.
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine's scene, time and keys are static and shared by every test, so the assembly attribute
/// runs tests one at a time.
/// </summary>
public static class Game
{
    public static readonly string prefsPath = Path.GetTempFileName();

    // A fresh program: time from 0, no saved high score
    public static GeneralScript Start()
    {
        // File.Delete does nothing when the file is absent; with no file PlayerPrefs gives 0 for
        // every key.
        File.Delete(prefsPath);
        Time.time = 0;
        return Load();
    }

    public static GeneralScript Load()
    {
        PlayerPrefs.path = prefsPath;
        SceneManager.Register("SampleScene", SampleScene.Build);
        SceneManager.LoadScene("SampleScene");
        // LoadScene only marks the scene; this frame builds it and runs every Start, so
        // Camera.main can find the camera.
        Frames(1);
        return Camera.main.GetComponent<GeneralScript>();
    }

    public static void Frames(int frames, params string[] keys)
    {
        // The keys stay held for all these frames, so a key counts as newly pressed only on the
        // first frame of a call that follows one without it.
        Input.SetKeys(keys);
        for (int i = 0; i < frames; i++)
        {
            Engine.Step();
        }
    }

    public static GameObject[] All(string tag) => GameObject.FindGameObjectsWithTag(tag);

    public static void Clear(string tag)
    {
        foreach (GameObject found in All(tag))
        {
            Object.Destroy(found);
        }
    }

    /// <summary>
    /// The other asteroids are only marked; they stay findable until the end of the next frame.
    /// </summary>
    public static GameObject KeepOneAsteroid(Vector3 at)
    {
        GameObject[] asteroids = All("Asteroid");
        for (int i = 1; i < asteroids.Length; i++)
        {
            Object.Destroy(asteroids[i]);
        }
        asteroids[0].transform.position = at;
        return asteroids[0];
    }

    public static Transform AlienBullet(GeneralScript general) => general.alienObject.GetComponent<AlienScript>().alienBullet;

    public static Transform Ship => GameObject.FindGameObjectWithTag("Player").transform;
}
