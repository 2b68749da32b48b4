/*
 * Xunit tests that play the game through the console host and check the text frames it prints.
 * Each test feeds a script of input lines to Program.Main, which runs until the input ends, and
 * then splits everything written to the console into one string per frame. The constructor wipes
 * the saved-values file and the time scale before each test, because both outlive a run. Static
 * state such as Common.Cur_Lv and Save is left as the last run set it, so tests may read it
 * afterwards.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that tests never share the engine's static state in parallel.
public class GameTests
{
    public GameTests()
    {
        // This clears saved unlocks from earlier tests; xunit builds a new instance, and so runs
        // this, for each test.
        File.Delete("PlayerPrefs.txt");
        // A test that ends paused leaves this at 0, and the host then ignores every collide or
        // trigger.
        Time.timeScale = 1;
    }

    // Frame 0 is the start; frame i follows line i, led by what the scripts printed.
    static string[] Run(params string[] lines)
    {
        Console.SetIn(new StringReader(string.Join("\n", lines)));
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main();
        // Frame ends each frame with an empty line, so a blank line separates frames and the
        // trailing empty entry is dropped.
        return output.ToString().Split("\n\n", StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void StartMenuOpensLevelSelect()
    {
        Assert.StartsWith("GameLevel\n", Run("StartUI Start")[1]);
    }

    [Fact]
    public void LevelSelectLocksLevelsNotSaved()
    {
        Save.SaveLevelLock(3);
        // With 3 saved, the buttons for Level1 and Level3 have no Lock, while those for Level2 and
        // Level4 do.
        Assert.Contains("  level\n    Level1\n    Level2\n      Lock\n    Level3\n    Level4\n      Lock\n", Run("StartUI Start")[1]);
    }

    [Theory]
    [InlineData(1, "0\n    1\n  Item1", "(427, 60, 72) facing 180")]
    [InlineData(2, "0\n    2\n  Item2", "(387, 60, 68) facing 0")]
    [InlineData(3, "3\n    4\n  Item3", "(573, 60, 293) facing -180")]
    [InlineData(4, "3\n    5\n  Item4", "(635, 60, 225) facing -150")]
    [InlineData(5, "6\n    7\n  Item5", "(383, 60, 185) facing 180")]
    [InlineData(6, "6\n    8\n  Item6", "(387, 60, 70) facing 0")]
    [InlineData(7, "9\n    10\n  Item7\n  Item7_1", "(777, 60, 174) facing 0")]
    [InlineData(8, "9\n    11\n  Item8\n  Item8_1", "(768, 60, 277) facing 145")]
    [InlineData(9, "0\n    1\n  Item9", "(427, 60, 70) facing 0")]
    [InlineData(10, "0\n    2\n  Item10", "(387, 60, 68) facing 180")]
    public void OpenLevelLaysItOut(int level, string shown, string car)
    {
        Save.SaveLevelLock(level);
        string[] frames = Run("StartUI Start", "LevelButton " + level);
        Assert.Equal(level, Common.Cur_Lv);
        // The frame opens with the line the script prints when it opens an unlocked level; the
        // "shown" column lists the active children of Level and the items placed.
        Assert.Equal("不看视频\nGamePlay\n  Level\n    " + shown + "\n  Car at " + car + "\n    Slider 1", frames[2]);
    }

    [Fact]
    public void VideoUnlocksLockedLevel()
    {
        string[] frames = Run("StartUI Start", "LevelButton 5");
        // Level 5 was never saved, so the video plays instead. The stub always reports it watched,
        // so the level opens and is saved.
        Assert.StartsWith("Rewarded video shown: LockLevel\nGamePlay\n  Level\n    6\n    7\n  Item5\n", frames[2]);
        Assert.True(Save.LoadLevelLock(5));
    }

    [Fact]
    public void PauseResumeAndQuit()
    {
        // UIButton 1 shows PauseBg, 3 removes it, and 2 returns to GameStart with the time scale
        // back at 1.
        string[] frames = Run("StartUI Start", "LevelButton 1", "UIButton 1", "UIButton 3", "UIButton 2");
        Assert.EndsWith("  PauseBg", frames[3]);
        Assert.DoesNotContain("PauseBg", frames[4]);
        Assert.Equal("GameStart", frames[5].Trim());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void GameoverHitsCostHealthUntilLost()
    {
        string[] frames = Run("StartUI Start", "LevelButton 1", "collide gameover", "collide gameover", "collide gameover");
        // Each gameover hit takes a third from a full slider: 1, then 0.6666667, then 0.33333334,
        // and the third hit gives GameLose.
        Assert.EndsWith("Slider 0.6666667", frames[3]);
        Assert.EndsWith("Slider 0.33333334", frames[4]);
        Assert.Equal("GameLose", frames[5].Trim());
    }

    [Fact]
    public void FinishOpensWinScreen()
    {
        Assert.StartsWith("GameWin\n", Run("StartUI Start", "LevelButton 1", "trigger Finish")[3]);
    }

    [Fact]
    public void WinUnlocksAndPlaysNextLevel()
    {
        string[] frames = Run("StartUI Start", "LevelButton 1", "trigger Finish", "WinButton 1", "trigger Finish", "WinButton 2");
        // WinButton 1 plays the next level, as the level-2 car line shows. The second Finish
        // raises Cur_Lv to 3 and saves it, and WinButton 2 returns to GameStart.
        Assert.Equal("GameWin\n  Title\n  Next\n  Home", frames[3].Trim());
        Assert.Contains("Car at (387, 60, 68) facing 0", frames[4]);
        Assert.Equal(3, Common.Cur_Lv);
        Assert.True(Save.LoadLevelLock(3));
        Assert.Equal("GameStart", frames[6].Trim());
    }

    [Fact]
    public void LoseScreenReplaysOrGoesHome()
    {
        Save.SaveLevelLock(4);
        // LoseButton 2 replays level 4, and LoseButton 1 goes home after the second loss.
        string[] frames = Run("StartUI Start", "LevelButton 4", "collide gameover", "collide gameover", "collide gameover", "LoseButton 2", "collide gameover", "collide gameover", "collide gameover", "LoseButton 1");
        Assert.Contains("Car at (635, 60, 225) facing -150", frames[6]);
        Assert.Equal("GameStart", frames[10].Trim());
    }

    [Fact]
    public void UnlocksOutliveRestart()
    {
        Run("StartUI Start", "LevelButton 1", "trigger Finish");
        // The second run starts Main afresh, yet level 2 stays unlocked because the saved-values
        // file is deleted only by the constructor.
        Assert.Contains("    Level1\n    Level2\n    Level3\n      Lock", Run("StartUI Start")[1]);
    }

    [Fact]
    public void IgnoredButtonValuesChangeNothing()
    {
        string[] frames = Run("StartUI Quit", "StartUI Start", "LevelButton 1", "UIButton 4", "trigger Finish", "WinButton 3");
        Assert.Equal("GameStart", frames[1].Trim());
        // UIButton 4 changes nothing: frame 3 ends with all of frame 4.
        Assert.EndsWith(frames[4], frames[3]);
        Assert.StartsWith("GameWin", frames[6]);
        frames = Run("StartUI Start", "LevelButton 1", "collide gameover", "collide gameover", "collide gameover", "LoseButton 3");
        Assert.Equal("GameLose", frames[6].Trim());
    }

    [Fact]
    public void OtherTagsAndHitsWhilePausedDoNothing()
    {
        // Hits on other tags leave the frame as it was. After the pause, the host skips the
        // gameover and Finish hits, so frames 5 and 7 match.
        string[] frames = Run("StartUI Start", "LevelButton 1", "collide wall", "trigger wall", "UIButton 1", "collide gameover", "trigger Finish");
        Assert.EndsWith(frames[3], frames[2]);
        Assert.Equal(frames[3], frames[4]);
        Assert.Equal(frames[5], frames[7]);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LastLevelWinScreenHasNoNext()
    {
        Save.SaveLevelLock(10);
        // On the last level the win screen has no Next, and Home is placed at (0, -267, 0).
        Assert.Equal("GameWin\n  Title\n  Home at (0, -267, 0)", Run("StartUI Start", "LevelButton 10", "trigger Finish")[3].Trim());
        Assert.Equal(10, Common.Cur_Lv);
    }
}
