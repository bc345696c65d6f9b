// One test for each job in the design's list, played through the example's runner from the main menu.
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Gives the transform of the named object so a test can count or read its children. Play.Find
    /// returns null for a name it cannot reach, which the tests assert for hidden buttons, and this
    /// then throws.
    /// </summary>
    static Transform Children(string name)
    {
        return Play.Find(name).transform;
    }

    [Fact]
    public void MainMenuShowsSavedHighScoreAndLevelAndEscapeQuits()
    {
        // With Level 7 and Highscore 42 saved, the menu must show the high score as bare digits
        // and the level after "Level: ". Escape must both print quit and set Application.quitting,
        // which Menu clears first.
        Play.Menu(level: 7, highscore: 42);
        Assert.Equal("42", Play.Text("Highscore"));
        Assert.Equal("Level: 7", Play.Text("Level"));
        Assert.Contains("quit", Play.Run("key Escape"));
        Assert.True(Application.quitting);
    }

    [Fact]
    public void PlayOpensTheIntroAtLevelOneElseTheGame()
    {
        // A saved level of 1 leads to the Tanitim intro, and level 3 leads straight to Game. Menu
        // runs again in between so the second check starts from fresh saved values.
        Play.Menu(level: 1);
        Play.Run("tap Play");
        Assert.Equal("Tanitim", Play.Scene);
        Play.Menu(level: 3);
        Play.Run("tap Play");
        Assert.Equal("Game", Play.Scene);
    }

    [Fact]
    public void LeaderboardReportsTheSavedHighScoreAndShowsIt()
    {
        Play.Menu(highscore: 1000000);
        Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: 1000000", Play.Run("tap Lidertablosu"));
    }

    [Fact]
    public void PuanlaOpensTheStorePage()
    {
        Play.Menu();
        // Only the start of the store address is checked, so any app id passes.
        Assert.Contains("open https://play.google.com/store/apps/details?id=", Play.Run("tap Puanla"));
    }

    [Fact]
    public void LevelPanelChangesTheSavedLevelAndHides()
    {
        Play.Menu();
        Assert.Equal("Level: 1", Play.Text("Level"));
        // From the default Level 1 the taps give 1 + 50 + 5 + 1 - 5 = 52, shown and saved at once;
        // then 52 - 50 - 1 = 1.
        Play.Run("tap Artir50", "tap Artir5", "tap Artir1", "tap Azalt5");
        Assert.Equal("Level: 52", Play.Text("Level"));
        Assert.Equal(52, PlayerPrefs.GetInt("Level"));
        Play.Run("tap Azalt50", "tap Azalt1");
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        // Gizle is a toggle: the first tap makes the buttons and the Level text unreachable, and
        // the second brings them back still reading Level: 1.
        Play.Run("tap Gizle");
        Assert.Null(Play.Find("Artir50"));
        Assert.Null(Play.Find("Level"));
        Play.Run("tap Gizle");
        Assert.NotNull(Play.Find("Azalt1"));
        Assert.Equal("Level: 1", Play.Text("Level"));
    }

    [Fact]
    public void IntroLaysOutTheTopLineAndSkipOpensTheGame()
    {
        Play.Menu(level: 1);
        Play.Run("tap Play");
        Transform line = Play.Find("Ustcizgi").transform;
        Assert.Equal(0.9375, line.localScale.x, 3);
        Assert.Equal(4.42, line.position.y, 2);
        Assert.Equal(-2.7, Play.Find("Score").transform.position.x, 2);
        Play.Run("tap Skip");
        Assert.Equal("Game", Play.Scene);
    }

    [Fact]
    public void LevelIsBuiltWithItsHudWallsAndRisingTargets()
    {
        // Seed 5 fixes the layout of level 101, and Scoretut 5 is the score carried in. Of the 22
        // targets, 15 start active and the rest wait hidden.
        Play.Game(101, seed: 5, scoretut: 5);
        Assert.Equal("SCORE: 5", Play.Text("Score"));
        Assert.Equal("LEVEL: 101", Play.Text("Level"));
        Transform targets = Children("Cisimhepsi");
        Assert.Equal(22, targets.childCount);
        Assert.Equal(15, Enumerable.Range(0, 22).Count(i => targets.GetChild(i).gameObject.activeSelf));
        // The walls are expected at fixed offsets: top 4.455 and bottom -5.75 on y, and the sides
        // at ±2.8125 on x.
        Assert.Equal(4.455, Play.Find("wallust").transform.position.y, 3);
        Assert.Equal(-5.75, Play.Find("wallalt").transform.position.y, 3);
        Assert.Equal(-2.8125, Play.Find("wallsol").transform.position.x, 3);
        Assert.Equal(2.8125, Play.Find("wallsag").transform.position.x, 3);
        float y = targets.position.y;
        Play.Run("wait 1");
        // One second of play lifts the targets' holder by 0.3.
        Assert.Equal(y + 0.3, targets.position.y, 3);
    }

    [Fact]
    public void HoldingDropsWhiteThenRedBallsUntilRelease()
    {
        Play.Game(1);
        // Level 1's ball interval is 0.05, so holding for one second drops 1 / 0.05 = 20 white
        // balls. Waiting without a hold adds none.
        Play.Run("hold 540 1");
        Transform balls = Children("Tophepsi");
        Assert.Equal(20, balls.childCount);
        Assert.All(Play.Tagged("Topbeyaz"), b => Assert.Equal(3.5, b.transform.position.y, 1));
        Play.Run("wait 1");
        Assert.Equal(20, balls.childCount);
        // The next hold drops red balls, 0.5 / 0.05 = 10 of them, for 30 in all.
        Play.Run("hold 540 0.5");
        Assert.Equal(20, Play.Tagged("Topbeyaz").Length);
        Assert.Equal(10, Play.Tagged("Topkirmizi").Length);
        Assert.Equal(30, balls.childCount);
    }

    [Fact]
    public void DotShrinksOnItsColourGrowsOnTheOtherAndPopsAtZero()
    {
        Play.Game(1);
        Play.Run("hold 540 1", "hold 540 0.2");
        GameObject dot = Play.Tagged("Noktabeyaz")[0];
        Play.Run("hit Noktabeyaz Topkirmizi 2");
        // Each hit by the other colour grows the dot by 1/12, so 2 red hits give 1 + 2/12. Then 13
        // white hits take 13/12 off, leaving 1/12.
        Assert.Equal(1 + 2 / 12f, dot.transform.localScale.x, 4);
        Play.Run("hit Noktabeyaz Topbeyaz 13");
        Assert.Equal(1 / 12f, dot.transform.localScale.x, 4);
        Assert.True(dot != null);
        // The last white hit brings the dot to zero. It is destroyed, patlama1 plays, 1 point is
        // scored and shown, and a white effect is left.
        string pop = Play.Run("hit Noktabeyaz Topbeyaz");
        Assert.True(dot == null);
        Assert.Contains("sound patlama1", pop);
        Assert.Equal("SCORE: 1", Play.Text("Score"));
        Assert.Equal("1", Play.Text("Puan(Clone)"));
        Assert.NotNull(Play.Find("efektbeyaz(Clone)"));
    }

    [Fact]
    public void CircleHoldsBallsOfItsColourUntilItFillsAndPops()
    {
        Play.Game(2);
        Play.Run("hold 540 1.5", "hold 540 0.2");
        GameObject circle = Play.Tagged("Dairebeyaz")[0];
        Transform inside = circle.transform.Find("girentoplar");
        Play.Run("hit Dairegirenbeyaz Topbeyaz 3");
        Assert.Equal(3, inside.childCount);
        // A white ball entering its circle becomes a child of girentoplar with drag 8. On leaving,
        // it returns under Tophepsi with drag 0.16.
        Assert.Equal(8, inside.GetChild(0).GetComponent<Rigidbody2D>().drag);
        GameObject left = inside.GetChild(0).gameObject;
        Play.Run("leave Dairegirenbeyaz Topbeyaz");
        Assert.Equal(2, inside.childCount);
        Assert.Equal(0.16f, left.GetComponent<Rigidbody2D>().drag);
        Assert.Same(Children("Tophepsi"), left.transform.parent);
        int red = Play.Tagged("Topkirmizi").Length;
        // A red ball entering the white circle is removed and not counted.
        Play.Run("hit Dairegirenbeyaz Topkirmizi");
        Assert.Equal(red - 1, Play.Tagged("Topkirmizi").Length);
        float scale = circle.transform.localScale.x;
        // The circle pops when it holds ceil(scale² × 0.5 / 0.85) balls. At scale 3 that is
        // ceil(5.29) = 6.
        int full = (int)System.Math.Ceiling(scale * scale * 0.5f / 0.85f);
        // Two balls are inside, so full - 3 more hits leave it one short and the next hit pops it.
        // At a capacity of 6 that is 2 + 3 = 5, then the sixth.
        Play.Run("hit Dairegirenbeyaz Topbeyaz " + (full - 3));
        Assert.True(circle != null);
        Assert.Contains("sound patlama1", Play.Run("hit Dairegirenbeyaz Topbeyaz"));
        Assert.True(circle == null);
        Assert.Equal("SCORE: 2", Play.Text("Score"));
    }

    [Fact]
    public void CircleWithCentreTurnsRemovesAndPopsOnItsCentre()
    {
        Play.Game(3);
        Play.Run("hold 540 0.5", "hold 540 0.7");
        GameObject ring = Play.Tagged("Dairebeyazkirmizi")[0];
        Play.Run("hit Dairebeyazkirmizi Topbeyaz");
        // One white ball hitting the ring leaves its z rotation at 184 degrees. A white ball
        // reaching giris is removed.
        Assert.Equal(184, ring.transform.eulerAngles.z, 3);
        int white = Play.Tagged("Topbeyaz").Length;
        Play.Run("hit giris Topbeyaz");
        Assert.Equal(white - 1, Play.Tagged("Topbeyaz").Length);
        int red = Play.Tagged("Topkirmizi").Length;
        // Red balls reaching the red centre are removed one by one. Eleven leave the ring standing
        // and the twelfth pops it.
        Play.Run("hit Dairemerkezkirmizi Topkirmizi 11");
        Assert.Equal(red - 11, Play.Tagged("Topkirmizi").Length);
        Assert.True(ring != null);
        Assert.Contains("sound patlama1", Play.Run("hit Dairemerkezkirmizi Topkirmizi"));
        Assert.True(ring == null);
        Assert.Equal("SCORE: 3", Play.Text("Score"));
    }

    [Fact]
    public void QuickPopsScoreInAChainAndSaveTheHighScoreAtOnce()
    {
        Play.Game(1);
        Play.Run("hold 540 1.5");
        string pops = Play.Run("hit Noktabeyaz Topbeyaz 24");
        Assert.Contains("sound patlama1", pops);
        Assert.Contains("sound patlama2", pops);
        // The second quick pop is a chain step, shown as +2 with patlama2, so the score is 1 + 2 =
        // 3. It is saved as Highscore before the level ends.
        Assert.Equal(new[] { "1", "+2" }, GameObject.all.Where(g => g.name == "Puan(Clone)").Select(g => g.GetComponent<TextMesh>().text));
        Assert.Equal("SCORE: 3", Play.Text("Score"));
        Assert.Equal(3, PlayerPrefs.GetInt("Highscore"));
    }

    [Fact]
    public void LastPopCompletesTheLevelAndNextCarriesTheScoreOn()
    {
        Play.Game(1);
        Play.Run("hold 540 2", "hold 540 2");
        // Level 1 has three white and three red dots of 12 hits each. So 36 white and 24 red hits
        // leave one red dot and the level unchanged.
        Play.Run("hit Noktabeyaz Topbeyaz 36", "hit Noktakirmizi Topkirmizi 24");
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        // The last 12 red hits save Level 2 at once, while the win sound and the Next button wait
        // a second.
        string last = Play.Run("hit Noktakirmizi Topkirmizi 12");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.DoesNotContain("kazanma", last);
        Assert.Null(Play.Find("Next"));
        Assert.Contains("sound kazanma", Play.Run("wait 1"));
        int score = Play.Control<Scorelevel>().Score;
        // The score so far is carried in Scoretut, shown on the win panel, and kept into level 2.
        Assert.Equal(score, PlayerPrefs.GetInt("Scoretut"));
        Assert.NotNull(Play.Find("New"));
        Assert.Equal(score.ToString(), Play.Text("Scoresimdi"));
        Play.Run("tap Next");
        Assert.Equal("Game", Play.Scene);
        Assert.Equal("LEVEL: 2", Play.Text("Level"));
        Assert.Equal("SCORE: " + score, Play.Text("Score"));
    }

    [Fact]
    public void TargetAtTheTopEndsTheGameAndThePanelRestartsOrGoesToTheMenu()
    {
        Play.Game(1, scoretut: 7);
        Play.Run("hold 540 0.5");
        // A target touching the top wall ends the game with yanma and clears Scoretut from 7 to 0.
        Assert.Contains("sound yanma", Play.Run("hit wallust Noktabeyaz"));
        Assert.Equal(0, PlayerPrefs.GetInt("Scoretut"));
        // The game-over panel appears between 1.26 and 1.28 seconds later, when Tophepsi can no
        // longer be found.
        Play.Run("wait 1.26");
        Assert.Null(Play.Find("Restart"));
        Play.Run("wait 0.02");
        Assert.NotNull(Play.Find("Restart"));
        Assert.NotNull(Play.Find("Gameover"));
        Assert.Null(Play.Find("Tophepsi"));
        Play.Run("tap Restart");
        Assert.Equal("LEVEL: 1", Play.Text("Level"));
        Assert.Equal("SCORE: 0", Play.Text("Score"));
        // After Restart gives level 1 at score 0, a second game over follows, and Scoremenu leads
        // to Anamenu.
        Play.Run("hit wallust Dairebeyaz", "hit wallust Noktakirmizi", "wait 1.3", "tap Scoremenu");
        Assert.Equal("Anamenu", Play.Scene);
    }

    [Fact]
    public void EscapePausesAndThePausePanelResumesLeavesOrQuits()
    {
        Play.Game(1);
        // Escape at once moves Geritablo from y 30 to 0, shows the Tabloarka backdrops and turns
        // off the ball spawner.
        Play.Run("key Escape");
        Assert.Equal(0, Play.Find("Geritablo").transform.position.y);
        Assert.NotEmpty(Play.Tagged("Tabloarka"));
        Assert.False(Play.Control<Topolustur>().enabled);
        Play.Run("wait 0.2");
        // By 0.2 seconds time has stopped, so targets stay put and a hold drops nothing.
        Assert.Equal(0, Time.timeScale);
        float y = Children("Cisimhepsi").position.y;
        Play.Run("wait 1", "hold 540 1");
        Assert.Equal(y, Children("Cisimhepsi").position.y);
        Assert.Equal(0, Children("Tophepsi").childCount);
        Play.Run("tap Playdevam");
        // Playdevam restores time, puts the panel back at y 30 and removes the backdrops.
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(30, Play.Find("Geritablo").transform.position.y);
        Assert.Empty(Play.Tagged("Tabloarka"));
        Play.Run("wait 1");
        Assert.Equal(y + 0.3, Children("Cisimhepsi").position.y, 1);
        // Going to the menu from pause must also set timeScale back to 1.
        Play.Run("key Escape", "wait 0.2", "tap Menu");
        Assert.Equal("Anamenu", Play.Scene);
        Assert.Equal(1, Time.timeScale);
        Play.Game(1);
        Assert.Contains("quit", Play.Run("key Escape", "wait 0.2", "tap Quit"));
        Play.Game(1);
        Play.Run("hit wallust Noktabeyaz", "key Escape");
        // Escape after a game over leaves the pause panel hidden.
        Assert.Equal(30, Play.Find("Geritablo").transform.position.y);
    }

    /// <summary>
    /// Plays a level-1 game to a game over and checks that no ad shows in the first 1.3 seconds. It
    /// then reports whether one shows in the next 0.5 seconds.
    /// </summary>
    static bool GameEndShowsAnAd()
    {
        Play.Game(1);
        Assert.DoesNotContain("ad shown", Play.Run("hit wallust Noktabeyaz", "wait 1.3"));
        return Play.Run("wait 0.5").Contains("ad shown");
    }

    [Fact]
    public void EveryOtherGameEndShowsAnAdAfterItsDelay()
    {
        Play.Run("wait 1");
        // Either of the first two game ends may show the ad, and reklamsayi reads 1 after it. The
        // next end shows none and reklamsayi reads 2.
        if (!GameEndShowsAnAd()) Assert.True(GameEndShowsAnAd());
        Assert.Equal(1, PlayerPrefs.GetInt("reklamsayi"));
        Assert.False(GameEndShowsAnAd());
        Assert.Equal(2, PlayerPrefs.GetInt("reklamsayi"));
        // The ad shown here is one loaded earlier. The load asked for while offline is the one
        // expected to fail below.
        GoogleMobileAds.Api.InterstitialAd.offline = true;
        Assert.True(GameEndShowsAnAd());
        GoogleMobileAds.Api.InterstitialAd.offline = false;
        // The next ad is due while its load has failed: it is asked for again, and the one after shows.
        Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(0, 4).Select(i => GameEndShowsAnAd()));
    }

    [Fact]
    public void BallsGoAtTheBottomAndEffectsFadeAndGo()
    {
        Play.Game(1);
        Play.Run("hold 540 1");
        // A white ball reaching the bottom wall is removed, taking 20 balls to 19.
        Play.Run("hit wallalt Topbeyaz");
        Assert.Equal(19, Play.Tagged("Topbeyaz").Length);
        Play.Run("hit Noktabeyaz Topbeyaz 12");
        TextMesh points = Play.Find("Puan(Clone)").GetComponent<TextMesh>();
        GameObject effect = Play.Find("efektbeyaz(Clone)");
        Play.Run("wait 0.5");
        // Half a second after the pop, the points text is at alpha 0.6. It and the effect are gone
        // a second after the pop.
        Assert.Equal(0.6, points.color.a, 1);
        Play.Run("wait 0.5");
        Assert.True(points == null);
        Assert.True(effect == null);
        Play.Run("hit wallust Noktabeyaz", "wait 1.32");
        SpriteRenderer back = Play.Tagged("Tabloarka")[0].GetComponent<SpriteRenderer>();
        Assert.InRange(back.color.a, 0.01, 0.5);
        Transform badge = Play.Find("New").transform;
        float small = 1, large = 0;
        // Forty steps of 0.02 seconds track the New badge's smallest and largest scale, expected
        // to be 0.9 and 1, while the backdrop reaches full alpha.
        for (int i = 0; i < 40; i++)
        {
            Play.Run("wait 0.02");
            small = System.Math.Min(small, badge.localScale.x);
            large = System.Math.Max(large, badge.localScale.x);
        }
        Assert.True(back.color.a >= 1);
        Assert.InRange(small, 0.89, 0.91);
        Assert.Equal(1, large, 2);
    }
}
