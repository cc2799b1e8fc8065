/*
 * Plays the game's jobs end to end from the fresh scene GameTest builds: each test drives the
 * start's commands (press, wait, drag, key), places Spawn prefabs onto the ball where a collision
 * is needed, and checks scene objects, PlayerPrefs, the static gravity.speed and Spawn.Phase
 * values and the captured log. Most tests press StartButton and wait at least half a second first,
 * because at launch the ball stands one unit above the cannon and only settles near y 0 by then.
 * Timings and score ranges hold for the fixed Random seed, so changing the seed or the game's
 * speeds shifts them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, played through the start's commands.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void StartRunFiresOneBallAndStartsTheGame()
    {
        // The cannon's starting height is kept to show that the ball spawns one unit above it and
        // that the cannon itself later sinks.
        float cannonY = GameObject.Find("Cannon").transform.position.y;
        Do("press StartButton");
        Assert.Null(GameObject.Find("StartButton"));
        Assert.Equal(cannonY + 1, Ball.transform.position.y, 3);
        // Half a second later the ball rests between y 0 and 0.1, the phase is 1, and the
        // background and cannon have moved down.
        Do("wait 0.5");
        Assert.Equal(1, Spawn.Phase);
        Assert.InRange(Ball.transform.position.y, 0, 0.1f);
        Assert.True(GameObject.Find("Background").transform.position.y < -4.43f);
        Assert.True(GameObject.Find("Cannon").transform.position.y < cannonY);
        // The menu objects are gone by 1.5 s, the cannon lasts until between 2.3 and 2.5 s, and
        // the fire effect is over by 4.1 s.
        Do("wait 1");
        Assert.Empty(GameObject.FindGameObjectsWithTag("Menu"));
        Do("wait 0.8");
        Assert.NotNull(GameObject.Find("Cannon"));
        Do("wait 0.2");
        Assert.Null(GameObject.Find("Cannon"));
        Assert.NotNull(GameObject.Find("FX_Fire"));
        // Pressing StartButton again only logs that no active button has that name, and a single
        // Player ball remains.
        Do("wait 1.6", "press StartButton");
        Assert.Null(GameObject.Find("FX_Fire"));
        Assert.Contains("no active button StartButton", Log);
        Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
    }

    [Fact]
    public void RowsOfCloudsAndCoinsFallInDistinctLanesAndLeaveAtTheBottom()
    {
        Do("press StartButton", "wait 0.3");
        // Each row item is a grandchild of Spawn: the clone sits under a lane object that sits
        // under Spawn, so distinct parents count the lanes used.
        var row = Object.FindObjectsOfType<Transform>().Where(t => t.parent?.parent?.gameObject.name == "Spawn").ToList();
        Assert.Equal(3, row.Select(t => t.parent).Distinct().Count());
        Assert.Equal(2, row.Count(t => t.gameObject.name == "cloud(Clone)"));
        Assert.Equal(1, row.Count(t => t.gameObject.name == "coin(Clone)"));
        float y = row[0].position.y;
        Do("wait 0.5");
        // The row falls at gravity.speed units a second, so after 0.5 s it is speed times 0.5
        // lower, checked to one decimal.
        Assert.Equal(y - gravity.speed * 0.5f, row[0].position.y, 1);
        // By 4.3 s from start the first item has been destroyed at the bottom.
        Do("wait 3.5");
        Assert.DoesNotContain(row[0], Object.FindObjectsOfType<Transform>());
    }

    [Fact]
    public void DragSteersTheBallWithinTheScreen()
    {
        Do("press StartButton", "wait 0.5");
        float x = Ball.transform.position.x;
        // A drag of 216 moves the ball 1.125 units, so 192 drag units make one world unit.
        Do("drag 216");
        Assert.Equal(x + 1.125f, Ball.transform.position.x, 3);
        // A drag far past the edge is clamped: -2.8125 plus 0.3 times the square root of two over
        // two is about -2.6004.
        Do("drag -5000");
        Assert.Equal(-2.8125f + 0.3f * (float)System.Math.Sqrt(2) / 2, Ball.transform.position.x, 3);
    }

    [Fact]
    public void CoinPickedUpAddsToTheSavedBalance()
    {
        Do("press StartButton", "wait 0.5");
        // The coin at index 0 is placed on the ball; within 0.1 s it is removed, added to
        // currencyPref and shown on Cointext.
        GameObject coin = Place(0, Ball.transform.position.x, Ball.transform.position.y);
        Do("wait 0.1");
        Assert.DoesNotContain(coin.transform, Object.FindObjectsOfType<Transform>());
        Assert.Equal(1, PlayerPrefs.GetInt("currencyPref"));
        Assert.Equal("1", Text("Cointext"));
    }

    [Fact]
    public void BoostSpeedsUpAndSmashesObstaclesThenWearsOff()
    {
        Do("press StartButton", "wait 0.5");
        float speed = gravity.speed;
        // Index 6 is the boost pickup; it tags the ball Boosted, adds 5 to gravity.speed and shows
        // FX_Fire.
        Place(6, Ball.transform.position.x, Ball.transform.position.y);
        Do("wait 0.1");
        Assert.Equal("Boosted", Ball.tag);
        Assert.Equal(speed + 5, gravity.speed, 1);
        Assert.NotNull(GameObject.Find("FX_Fire"));
        // While boosted, a cloud placed on the ball is destroyed instead of ending the run.
        GameObject cloud = Place(1, Ball.transform.position.x, Ball.transform.position.y);
        Do("wait 0.1");
        Assert.DoesNotContain(cloud.transform, Object.FindObjectsOfType<Transform>());
        // Three seconds on, speed is back within 0.5 of its start and the fire is gone, yet the
        // tag stays Boosted for up to another second.
        Do("wait 3");
        Assert.InRange(gravity.speed, speed, speed + 0.5f);
        Assert.Equal("Boosted", Ball.tag);
        Assert.Null(GameObject.Find("FX_Fire"));
        Do("wait 1");
        Assert.Equal("Player", Ball.tag);
    }

    [Fact]
    public void ASecondBoostKeepsTheBallBoostedUntilItEnds()
    {
        Do("press StartButton", "wait 0.5");
        float speed = gravity.speed;
        Place(6, Ball.transform.position.x, Ball.transform.position.y);
        // The second boost comes 1.5 s after the first, so fire at 3.1 s and raised speed at 4.1 s
        // both outlast a single boost; only at 5.6 s is it over.
        Do("wait 1.5");
        Place(6, Ball.transform.position.x, Ball.transform.position.y);
        Do("wait 1.6");
        Assert.NotNull(GameObject.Find("FX_Fire"));
        Do("wait 1");
        Assert.Equal("Boosted", Ball.tag);
        Assert.InRange(gravity.speed, speed + 5, speed + 5.5f);
        Do("wait 1.5");
        Assert.Equal("Player", Ball.tag);
        Assert.InRange(gravity.speed, speed, speed + 0.5f);
    }

    [Fact]
    public void ScoreGrowsWithSpeedAndAHigherOneIsSavedAndShown()
    {
        Do("press StartButton", "wait 1");
        // One second of falling scores between 18 and 21.
        Assert.InRange(float.Parse(Text("Scoretext")), 18, 21);
        // With fresh PlayerPrefs, the death saves this run's score as HighScore.
        HitBall();
        float high = PlayerPrefs.GetFloat("HighScore");
        Assert.InRange(high, 18, 22);
        Do("press Restart", "wait 0.1");
        // After restart the high score is shown with its fraction cut off, e.g. 19.7 shows as
        // "19".
        Assert.Equal(((int)high).ToString(), Text("Highscoretext"));
    }

    [Fact]
    public void DeathClearsTheFieldAndTheCountdownRemovesContinue()
    {
        Do("press StartButton", "wait 1");
        Vector3 at = Ball.transform.position;
        Place(3, at.x, at.y);
        Do("wait 0.1");
        Assert.Null(Ball);
        // The firework plays where the ball died, and every obstacle and coin has been cleared.
        GameObject firework = GameObject.Find("firework");
        Assert.Equal(at.x, firework.transform.position.x, 3);
        Assert.True(firework.GetComponent<ParticleSystem>().isPlaying);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Obstacle"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Coin"));
        Assert.Contains("Dead", GameObject.Find("DeathMenu").GetComponent<Animator>().triggers);
        // The ring counts down about five seconds: at 4.7 s its fill is still just above zero and
        // continue is present; by 5.0 s continue is gone.
        Do("wait 4.7");
        Assert.InRange(GameObject.Find("Ring").GetComponent<Image>().fillAmount, 0.01f, 0.1f);
        Assert.NotNull(GameObject.FindWithTag("continue"));
        Do("wait 0.3");
        Assert.Null(GameObject.FindWithTag("continue"));
    }

    [Fact]
    public void ContinueAfterAWatchedAdGivesABoostedBallAndKeepsTheScore()
    {
        Do("press StartButton", "wait 1");
        HitBall();
        Do("press Continue");
        // Lastscore is read after continuing, as the score the new run carries on from.
        float saved = PlayerPrefs.GetFloat("Lastscore");
        Assert.Equal("Boosted", Ball.tag);
        // The new ball appears already boosted at y 0.04 and the death menu is removed.
        Assert.Equal(0.04f, Ball.transform.position.y, 3);
        Assert.Null(GameObject.Find("DeathMenu"));
        Do("wait 1");
        // Boosted, the score grows 40 to 50 in the first second, against 18 to 21 at normal speed.
        Assert.InRange(float.Parse(Text("Scoretext")), saved + 40, saved + 50);
    }

    [Fact]
    public void RestartShowsTheInterstitialAndReloads()
    {
        Do("press StartButton", "wait 1");
        HitBall();
        Do("press Restart");
        // Restart logs the interstitial through the advertisement stub and resets DeathCounter at
        // once; the start screen is back 0.1 s later.
        Assert.Contains("interstitial ad unexpected_platform shown", Log);
        Assert.Equal(0, gamemanager.DeathCounter);
        Do("wait 0.1");
        Assert.NotNull(GameObject.Find("StartButton"));
    }

    [Fact]
    public void ShopButtonOpensTheShopAndBackReturns()
    {
        Do("press ShopButton");
        // The shop swaps both game backgrounds for pozadie and fires the Canvas animator's Shop
        // trigger.
        Assert.NotNull(GameObject.Find("pozadie"));
        Assert.Null(GameObject.Find("Background"));
        Assert.Null(GameObject.Find("Background2"));
        Assert.Contains("Shop", GameObject.Find("Canvas").GetComponent<Animator>().triggers);
        Do("wait 1.5");
        // Back is still absent 1.5 s in; the Lava item is found 0.1 s later.
        Assert.Null(GameObject.Find("Back"));
        Do("wait 0.1");
        Transform lava = GameObject.Find("Lava").transform;
        Assert.Equal("ball lava", lava.GetComponent<Image>().sprite.name);
        // Lava costs 30 coins and needs a score of 200, as its Cost, Name and Score texts show.
        Assert.Equal(new[] { "30", "Lava", "200" }, new[] { "Cost", "Name", "Score" }.Select(n => lava.Find(n).GetComponent<Text>().text));
        Assert.Equal("0", Text("Cointext"));
        // Over 11 s pozadie scrolls down but stays between -24.895 and -5.43.
        Do("wait 11");
        Assert.InRange(GameObject.Find("pozadie").transform.position.y, -24.895f, -4.43f - 1);
        Do("press Back", "wait 0.1");
        Assert.NotNull(GameObject.Find("StartButton"));
    }

    [Fact]
    public void BoughtAndEquippedSkinIsWornByTheNextBall()
    {
        Do("press ShopButton", "wait 2");
        // 50 coins and a high score of 300 meet Lava's 30-coin cost and 200-point requirement.
        PlayerPrefs.SetInt("currencyPref", 50);
        PlayerPrefs.SetFloat("HighScore", 300);
        Transform lava = GameObject.Find("Lava").transform;
        Do("press Lava/Buy");
        // The purchase takes 30 coins, 50 to 20, and shows Equip.
        Assert.Equal(20, PlayerPrefs.GetInt("currencyPref"));
        Assert.True(lava.Find("Equip").gameObject.activeSelf);
        Do("press Lava/Equip", "wait 0.1");
        // Once equipped, neither Buy nor Equip stays shown.
        Assert.False(lava.Find("Buy").gameObject.activeSelf || lava.Find("Equip").gameObject.activeSelf);
        Do("press Back", "wait 0.1", "press StartButton");
        Assert.Equal("ball lava", Ball.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void SteeringIntoTheRainIsLogged()
    {
        // A drag of 500, about 2.6 world units to the right, brings the logged message.
        Do("press StartButton", "wait 0.5", "drag 500", "wait 0.1");
        Assert.Contains("Its Raining Men", Log);
    }

    [Fact]
    public void SpaceLogsTheFallSpeed()
    {
        // Space logs gravity.speed as text.
        Do("press StartButton", "wait 1", "key space");
        Assert.Contains(gravity.speed.ToString(), Log);
    }
}
