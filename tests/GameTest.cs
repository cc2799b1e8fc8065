using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh SampleScene, as the start builds it, with its own in-memory
/// PlayerPrefs, a fixed Random seed and the game's log captured.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(log);
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>()) UnityEngine.Object.Destroy(t.gameObject);
        Engine.Step();
        PlayerPrefs.UseFile(null);
        UnityEngine.Advertisements.Advertisement.result = UnityEngine.Advertisements.ShowResult.Finished;
        UnityEngine.Random.InitState(6);
        Commands.Begin();
    }

    public void Dispose() => Console.SetOut(console);

    protected string Log => log.ToString();

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines) Commands.Do(line);
    }

    protected static GameObject Ball => GameObject.FindWithTag("Player") ?? GameObject.FindWithTag("Boosted");

    /// <summary>Puts a clone of Spawn.zoznam[index] at (x, y), as the spawner would in a lane.</summary>
    protected static GameObject Place(int index, float x, float y)
    {
        GameObject prefab = GameObject.Find("Spawn").GetComponent<Spawn>().zoznam[index];
        return UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
    }

    /// <summary>Drops a spinner on the ball and lets the hit play out.</summary>
    protected static void HitBall()
    {
        Place(3, Ball.transform.position.x, Ball.transform.position.y);
        Do("wait 0.1");
    }

    protected static string Text(string name) => GameObject.Find(name).GetComponent<TMPro.TMP_Text>().text;
}
