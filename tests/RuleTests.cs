// Tests of the rules that the jobs rest on: level bands, a dot's growth cap, the combo chain, the reveal of hidden targets, Play's press-and-release check, and scoring a target once.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// Each row gives a level, Noktazorluk, Merkeznoktazorluk, the ball interval and the placement
    /// count. For example, 0.05 drops 20 balls a second at level 1 and 0.005 drops 200 at level
    /// 1001.
    /// </summary>
    [Theory]
    [InlineData(1, 12, 0, 0.05, 3)]
    [InlineData(2, 0, 0, 0.05, 3)]
    [InlineData(3, 0, 12, 0.05, 3)]
    [InlineData(4, 15, 0, 0.05, 4)]
    [InlineData(5, 15, 15, 0.05, 4)]
    [InlineData(6, 0, 15, 0.05, 6)]
    [InlineData(7, 18, 15, 0.04, 7)]
    [InlineData(8, 20, 18, 0.04, 7)]
    [InlineData(9, 22, 20, 0.04, 7)]
    [InlineData(10, 24, 24, 0.03, 9)]
    [InlineData(11, 27, 26, 0.0289, 9)]
    [InlineData(101, 46, 39, 0.01899, 15)]
    [InlineData(501, 55, 48, 0.0114214, 22)]
    [InlineData(701, 74, 64, 0.006495, 27)]
    [InlineData(1001, 82, 70, 0.005, 31)]
    public void LevelNumberSetsDifficultyBallIntervalAndTargetCount(int level, int nokta, int merkez, double interval, int placements)
    {
        // Play.Game seeds Random with 1 by default, so each level's placement count is the same on
        // every run.
        Play.Game(level);
        Cisimolustur build = Play.Control<Cisimolustur>();
        Assert.Equal(nokta, build.Noktazorluk);
        Assert.Equal(merkez, build.Merkeznoktazorluk);
        Assert.Equal(interval, Play.Control<Topolustur>().topolusmaaraligi, 6);
        Transform targets = Play.Find("Cisimhepsi").transform;
        string[] tags = Enumerable.Range(0, targets.childCount).Select(i => targets.GetChild(i).gameObject.tag).ToArray();
        // Each dot placement makes a pair of dots; a circle is one target.
        Assert.Equal(placements, tags.Count(t => t.StartsWith("Nokta")) / 2 + tags.Count(t => t.StartsWith("Daire")));
    }

    [Fact]
    public void DotGrowsToAtMostFiveTimesItsStartingCount()
    {
        Play.Game(1);
        // At the 0.05 interval these holds give 60 white and 60 red balls.
        Play.Run("hold 540 3", "hold 540 3");
        GameObject dot = Play.Tagged("Noktabeyaz")[0];
        Play.Run("hit Noktabeyaz Topkirmizi 55");
        // 55 red hits would reach 1 + 55/12 ≈ 5.58, but the scale stops at 5. So 59 white hits
        // leave it at 1/12, and the 60th pops it.
        Assert.Equal(5, dot.transform.localScale.x, 4);
        Play.Run("hit Noktabeyaz Topbeyaz 59");
        Assert.True(dot != null);
        Play.Run("hit Noktabeyaz Topbeyaz");
        Assert.True(dot == null);
    }

    /// <summary>Pops through the game's own scoring, as a target does, and returns the new point text.</summary>
    static string Pop(Puanolustur points)
    {
        points.Puanuret();
        return GameObject.all.Last(g => g.name == "Puan(Clone)").GetComponent<TextMesh>().text;
    }

    [Fact]
    public void ComboChainGrowsWithin1point5SecondsOfThePreviousPopAndRestartsAfterTenOrAPause()
    {
        Play.Game(1);
        Puanolustur points = Play.Control<Puanolustur>();
        string[] texts = null;
        // Eleven pops at once count 1, then +2 to +10, then 1 again, while the sound number stops
        // at 6. The score is 1 + 2 + … + 10 + 1 = 56.
        string sounds = Play.Capture(() => texts = Enumerable.Range(0, 11).Select(i => Pop(points)).ToArray());
        Assert.Equal(new[] { "1", "+2", "+3", "+4", "+5", "+6", "+7", "+8", "+9", "+10", "1" }, texts);
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 6, 6, 6, 6, 1 }, Regex.Matches(sounds, @"patlama(\d)").Select(m => int.Parse(m.Groups[1].Value)));
        Assert.Equal(56, Play.Control<Scorelevel>().Score);
        // Gaps of 1.2 seconds keep the chain going and 1.6 seconds restarts it, giving 56 + 2 + 3
        // + 1 = 62.
        Play.Run("wait 1.2");
        Assert.Equal("+2", Pop(points));
        Play.Run("wait 1.2");
        Assert.Equal("+3", Pop(points));
        Play.Run("wait 1.6");
        Assert.Equal("1", Pop(points));
        Assert.Equal(62, Play.Control<Scorelevel>().Score);
    }

    [Fact]
    public void HiddenTargetsShowFiveAtATimeAsOthersPop()
    {
        Play.Game(101, seed: 5);
        Transform targets = Play.Find("Cisimhepsi").transform;
        GameObject[] hidden = Enumerable.Range(15, targets.childCount - 15).Select(i => targets.GetChild(i).gameObject).ToArray();
        Assert.Equal(7, hidden.Length);
        Play.Run("hold 540 5.5");
        // At 46 hits per dot, five pops leave 17 targets with none of the 7 hidden ones shown. The
        // sixth pop shows the first five.
        Play.Run("hit Noktabeyaz Topbeyaz " + 5 * 46);
        Assert.Equal(17, targets.childCount);
        Assert.DoesNotContain(hidden, h => h.activeSelf);
        Play.Run("hit Noktabeyaz Topbeyaz 46");
        Assert.Equal(16, targets.childCount);
        Assert.All(hidden.Take(5), h => Assert.True(h.activeSelf));
        Assert.All(hidden.Skip(5), h => Assert.False(h.activeSelf));
    }

    [Fact]
    public void PlayNeedsBothPressAndReleaseOnIt()
    {
        Play.Menu(level: 3);
        // A press and release on different buttons, a touch on empty screen and a tap on a missing
        // name must do nothing but print no Nothing.
        string output = Play.Run("drag Play Puanla", "drag Lidertablosu Play", "touch 100 100", "tap Nothing");
        Assert.Equal("Anamenu", Play.Scene);
        Assert.DoesNotContain("open", output);
        Assert.DoesNotContain("leaderboard", output);
        Assert.Contains("no Nothing", output);
    }

    [Fact]
    public void PoppedDotScoresOnceWhenHitAgainBeforeItGoes()
    {
        Play.Game(1);
        Play.Run("hold 540 1", "hit Noktabeyaz Topbeyaz 11");
        GameObject dot = Play.Tagged("Noktabeyaz")[0];
        GameObject[] fresh = Play.Tagged("Topbeyaz").Skip(11).Take(2).ToArray();
        // Two more white balls touch the dot, one hit from popping, before a single engine step.
        // Only one pop and a score of 1 may follow.
        string sounds = Play.Capture(() =>
        {
            Physics2D.Touch(dot, fresh[0]);
            Physics2D.Touch(dot, fresh[1]);
            Engine.Step();
        });
        Assert.Single(Regex.Matches(sounds, "patlama"));
        Assert.Equal(1, Play.Control<Scorelevel>().Score);
        Assert.True(dot == null);
    }
}
