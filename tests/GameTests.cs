/*
 * xUnit tests that play the game through Host's typed commands and check the status lines and
 * console text they return. Run points Console at a buffer, boots afresh when asked, and appends
 * each command's status, so sounds, ad notices and printed lines land in the same text. Run(false,
 * ...) and Host.Do go on with the game the last boot left, and tests also set script fields
 * directly between commands. Shoot places a projectile by hand, apart from the spawners' timing.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Object;

// Engine state is static: one class, so xunit runs the tests one at a time.
public class GameTests
{
    static string Run(bool boot, params string[] commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        if (boot) Host.Boot();
        foreach (var command in commands) output.WriteLine(Host.Do(command));
        return output.ToString();
    }

    /// <summary>
    /// Splitting on the phrase gives one more piece than it occurs: two ads give three pieces, so
    /// 2.
    /// </summary>
    static int Ads(string output) => output.Split("ad shown").Length - 1;

    /// <summary>
    /// The click loads the game scene at the end of its frame; the wait runs one more frame, in
    /// which the game scripts start.
    /// </summary>
    static string Play() => Run(true, "click PlayGame", "wait 0.02");

    static GameObject Shoot(float x, float y) =>
        Instantiate(FindObjectsOfType<Spawn_normal>()[0].turret, new Vector3(x, y, 0), Quaternion.identity);

    [Fact]
    public void PlayLoadsTheGameSceneAfterTheMenu()
    {
        Host.Boot();
        Assert.StartsWith("game", Host.Do("click PlayGame"));
    }

    [Fact]
    public void QuitAndExitEndTheProgram()
    {
        Assert.Contains("Quit Game", Run(true, "click QuitGame"));
        Assert.False(Application.isPlaying);
        Run(true, "click ExitGame");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void AdsShowWhenReadyOnTheMenuStartAndOnPlayAdsWhileAnyIsZero()
    {
        // With an ad loaded, the test expects one ad as the menu starts and one on the click.
        Assert.Equal(2, Ads(Run(true, "click playAds")));
        Host.Boot(adLoaded: false);
        Assert.Equal(0, Ads(Run(false, "click playAds")));
        Assert.Equal(1, Ads(Run(true)));
        FindObjectsOfType<Buttons>()[0].any = 1;
        Assert.Equal(0, Ads(Run(false, "click playAds")));
    }

    [Fact]
    public void TheRingTurnsClockwiseUnderTheMouseAndAFingerReplacesIt()
    {
        Play();
        // A frame reads the axis, the next frame's fixed step turns by it: 12 and then 24 degrees.
        Assert.Contains("ring (1.47, -0.31)", Run(false, "mouse 1", "wait 0.04"));
        Assert.Contains("ring (1.37, -0.61)", Run(false, "touch 0", "wait 0.04"));
    }

    [Fact]
    public void TheRingCatchesAProjectileForAPoint()
    {
        Play();
        Shoot(3, 0);
        var seen = Run(false, "wait 1");
        Assert.Contains("sound: hit", seen);
        Assert.Matches("score 1 .*projectiles 0", seen);
    }

    [Fact]
    public void AProjectileThatHitsThePlayerCostsALife()
    {
        Play();
        Shoot(0, 3);
        var late = Shoot(0, 5);
        // At 2 units a second with radii summing to 0.7, the first projectile needs (3 − 0.7) / 2
        // = 1.15 s to touch the player and the second (5 − 0.7) / 2 = 2.15 s, so after 2 s only
        // one has hit.
        var seen = Run(false, "wait 2");
        Assert.Contains("sound: explosion", seen);
        Assert.Matches("lives 2 .*projectiles 1", seen);
        // Exactly on the player, turretassign takes one more, also once the projectile it found is gone.
        late.transform.position = Vector3.zero;
        Assert.Contains("lives 0", Run(false, "wait 0.02"));
    }

    [Fact]
    public void AtNoLivesTheMenuComesBackThreeSecondsLater()
    {
        Play();
        DaGuy.Healthy = 0;
        Assert.StartsWith("game", Host.Do("wait 2.9"));
        // 2.9 s after the lives reach 0 the game is still shown; by 3.1 s the menu is back.
        Assert.StartsWith("menue", Host.Do("wait 0.2"));
    }

    [Fact]
    public void SpawnersMakeProjectilesAtTheEdgesAfterSevenSecondsThenEverySpawnRate()
    {
        Play();
        // Set on the prefab, the speed reaches every copy, so spawned projectiles stay where they
        // appear and can be counted by place.
        FindObjectsOfType<Spawn_normal>()[0].turret.GetComponent<Turret_script>().speed = 0;
        Assert.Contains("projectiles 0", Host.Do("wait 6.8"));
        Host.Do("wait 0.2");
        var spots = FindObjectsOfType<Turret_script>().Select(p => p.transform.position).ToList();
        Assert.Equal(2, spots.Count(p => MathF.Abs(p.y) == 5 && MathF.Abs(p.x) <= 3.5f));
        Assert.Equal(2, spots.Count(p => MathF.Abs(p.x) == 3.5f && MathF.Abs(p.y) <= 5));
        Assert.Contains("projectiles 8", Host.Do("wait 2"));
    }

    [Fact]
    public void AProjectileHomesStraightAtThePlayer()
    {
        Play();
        var shot = Shoot(3, 4);
        Host.Do("wait 0.5");
        Assert.Equal("(2.40, 3.20)", shot.transform.position.ToString());
    }

    [Fact]
    public void ANewBestIsSavedAtOnceAndShownAtTheNextStart()
    {
        File.Delete(PlayerPrefs.path);
        Assert.Contains("best 0", Play());
        DaGuy.score = 2;
        Assert.Contains("score 2 best 0", Host.Do("wait 0.02"));
        // Booting again builds a new Score, which reads the best that the previous game saved.
        Assert.Contains("best 2", Play());
    }

    [Fact]
    public void TheLivesAnimatorsFollowTheLives()
    {
        Assert.Contains("h 3/3", Play());
        DaGuy.Healthy = 2;
        Assert.Contains("h 2/2", Host.Do("wait 0.02"));
        // At no lives health shows 1 and healthand keeps its last value.
        DaGuy.Healthy = 0;
        Assert.Contains("h 1/2", Host.Do("wait 0.02"));
    }
}
