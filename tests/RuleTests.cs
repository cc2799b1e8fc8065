/*
 * Checks the rules under the jobs by calling Spawn and placing prefabs directly, often without
 * pressing StartButton: lane filling with obstacles and coins, phase timing, meteor and
 * moving-cloud motion, refused purchases, a high score kept against a lower one, and the reload
 * paths after a skipped or failed ad or a missing restartgame object. Row() reads what the spawner
 * put in its lanes, keyed by clone name and by the number in the lane object's name from its fifth
 * character on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Looked up on each use, so it reads the current scene's Spawn.
    /// </summary>
    static Spawn Spawner => GameObject.Find("Spawn").GetComponent<Spawn>();

    /// <summary>Lane index by clone name, for what stands in the lanes now.</summary>
    static List<(string name, int lane)> Row() => Object.FindObjectsOfType<Transform>()
        .Where(t => t.parent?.parent?.gameObject.name == "Spawn")
        .Select(t => (t.gameObject.name, int.Parse(t.parent.gameObject.name.Substring(4)))).ToList();

    /// <summary>
    /// The diamonds argument is the coin count: Cloud with 3 lanes and 1 diamond gives 2 clouds and
    /// 1 coin, Meteor with 4 lanes and 3 diamonds gives 1 meteor and 3 coins, each in its own lane.
    /// </summary>
    [Theory]
    [InlineData("Cloud", 3, 1, "cloud(Clone)", 2)]
    [InlineData("Meteor", 4, 3, "meteor(Clone)", 1)]
    public void AutomaticSpawnerFillsDistinctLanesWithObstaclesAndCoins(string obstacle, int count, int diamonds, string clone, int obstacles)
    {
        Spawner.AutomaticSpawner(count, obstacle, diamonds);
        var row = Row();
        Assert.Equal(count, row.Select(r => r.lane).Distinct().Count());
        Assert.Equal(obstacles, row.Count(r => r.name == clone));
        Assert.Equal(count - obstacles, row.Count(r => r.name == "coin(Clone)"));
    }

    [Fact]
    public void MovingCloudRowAddsCloudsTwoLanesAway()
    {
        int withExtras = 0;
        for (int i = 0; i < 10; i++)
        {
            // Every clone is destroyed and a step taken so each row starts on an empty field.
            foreach (Transform t in Object.FindObjectsOfType<Transform>().Where(t => t.gameObject.name.EndsWith("(Clone)"))) Object.Destroy(t.gameObject);
            Engine.Step();
            Spawner.AutomaticSpawner(3, "MovingCloud", 2);
            var row = Row();
            var clouds = row.Where(r => r.name == "moving cloud(Clone)").Select(r => r.lane).ToList();
            var coins = row.Where(r => r.name == "coin(Clone)").Select(r => r.lane).ToList();
            Assert.Equal(2, coins.Distinct().Count());
            // Some cloud lane must hold no coin, and with extras the clouds are that lane and the
            // lane two away, e.g. 1 gives 1 and 3, 4 gives 4 and 2, while 2 gives 0, 2 and 4.
            Assert.Contains(clouds, first => !coins.Contains(first) && (clouds.Count == 1 || clouds.OrderBy(l => l).SequenceEqual(
                (first == 2 ? new[] { 0, 2, 4 } : new[] { first, first < 2 ? first + 2 : first - 2 }).OrderBy(l => l))));
            if (clouds.Count > 1) withExtras++;
        }
        // Over ten rows with this seed, extra clouds appear at least once but not every time.
        Assert.InRange(withExtras, 1, 9);
    }

    [Fact]
    public void PhasesGoFromOneToTwoAfterThreePatternsAndToThreeAfterSixMore()
    {
        // Rows and patterns take about ten seconds a pattern with this seed: phase 2 comes at 31 s,
        // phase 3 at 84 s.
        Spawn.Phase = 1;
        Do("wait 28");
        Assert.Equal(1, Spawn.Phase);
        Do("wait 6");
        Assert.Equal(2, Spawn.Phase);
        // Phase 2 shortens WaitTime to 0.7.
        Assert.Equal(0.7f, Spawner.WaitTime, 3);
        Do("wait 46");
        Assert.Equal(2, Spawn.Phase);
        Do("wait 8");
        Assert.Equal(3, Spawn.Phase);
        // 4.5 s into phase 3 meteors are falling and gravity.speed is between 7 and 7.1.
        Do("wait 4.5");
        Assert.NotEmpty(Object.FindObjectsOfType<Meteor>());
        Assert.InRange(gravity.speed, 7, 7.1f);
    }

    [Fact]
    public void MeteorSmashesCloudsAndMovingCloudSwings()
    {
        GameObject cloud = Place(1, 0, 2);
        // The meteor at index 5, placed above the cloud at index 1, destroys it within 0.5 s.
        GameObject meteor = Place(5, 0, 3);
        Do("wait 0.5");
        Assert.DoesNotContain(cloud.transform, Object.FindObjectsOfType<Transform>());
        // The meteor falls at twice gravity.speed: from y 3 it drops speed units in 0.5 s.
        Assert.Equal(3 - 2 * gravity.speed * 0.5f, meteor.transform.position.y, 1);
        GameObject moving = Place(2, 0, 6);
        var xs = new List<float>();
        // 31 samples 0.1 s apart cover 3.1 s, enough to see the moving cloud swing to about -2.15
        // and 2.15.
        for (int i = 0; i < 31; i++)
        {
            Do("wait 0.1");
            xs.Add(moving.transform.position.x);
        }
        Assert.InRange(xs.Min(), -2.2f, -2.1f);
        Assert.InRange(xs.Max(), 2.1f, 2.2f);
    }

    /// <summary>
    /// 29 coins are one short of the 30 cost; 199 is one short of the 200 high score needed.
    /// </summary>
    [Theory]
    [InlineData(29, 300)]
    [InlineData(50, 199)]
    public void BuyIsRefusedForTooFewCoinsOrTooLowAHighScore(int coins, float highScore)
    {
        Do("press ShopButton", "wait 2");
        PlayerPrefs.SetInt("currencyPref", coins);
        PlayerPrefs.SetFloat("HighScore", highScore);
        Do("press Lava/Buy", "wait 0.1");
        Assert.Equal(coins, PlayerPrefs.GetInt("currencyPref"));
        // The refused buy leaves the coins, the Lava key at 0 and Buy shown.
        Assert.Equal(0, PlayerPrefs.GetInt("Lava"));
        Assert.True(GameObject.Find("Lava").transform.Find("Buy").gameObject.activeSelf);
    }

    [Fact]
    public void ALowerScoreKeepsTheHighScore()
    {
        PlayerPrefs.SetFloat("HighScore", 5000);
        Do("press StartButton", "wait 1");
        HitBall();
        // The lower score goes to Lastscore but not to HighScore.
        Assert.Equal(5000, PlayerPrefs.GetFloat("HighScore"));
        Assert.InRange(PlayerPrefs.GetFloat("Lastscore"), 18, 22);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void SkippedOrFailedAdReloadsTheGame(ShowResult result)
    {
        // Advertisement.result makes Continue's ad end Skipped or Failed, and either result
        // reloads to the start screen with no ball.
        Advertisement.result = result;
        Do("press StartButton", "wait 1");
        HitBall();
        Do("press Continue", "wait 0.1");
        Assert.Null(Ball);
        Assert.NotNull(GameObject.Find("StartButton"));
    }

    [Fact]
    public void DeathWithRestartgameGoneStopsTheScrollAndReloads()
    {
        Do("press StartButton", "wait 1");
        // The 0.1 s wait lets the destroy take effect before the death.
        Object.Destroy(GameObject.Find("restartgame"));
        Do("wait 0.1");
        HitBall();
        // Without restartgame no death menu appears, gravity.speed drops to 0, and the start
        // screen returns between 1.3 and 1.5 s later.
        Assert.Null(GameObject.Find("DeathMenu"));
        Assert.Equal(0, gravity.speed);
        Do("wait 1.3");
        Assert.Null(GameObject.Find("StartButton"));
        Do("wait 0.2");
        Assert.NotNull(GameObject.Find("StartButton"));
    }
}
