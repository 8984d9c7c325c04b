/*
 * Drives whole play sessions through Program.Run, feeding typed steps and checking the text it
 * prints. Play sends the console to a string, runs from the given scene and splits the text on "==
 * ": element 0 is what printed before the first header, element k the print of step k. Show prints
 * after a step's frames, so a Debug.Log made during step k+1 lands at the end of element k. The
 * constructor deletes the prefs file so each test starts without progress. The tests share that
 * file, the console and Engine.scenes as static state, and xUnit runs the tests of one class one
 * at a time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job of the game through the example's scenes and steps, as a player types them.
/// </summary>
public class Jobs
{
    public Jobs()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// What each step printed, from its "== SCENE t=..." line to the next; logs close a step.
    /// </summary>
    static string[] Play(string scene, params string[] steps)
    {
        var output = new StringWriter();
        System.Console.SetOut(output);
        Program.Run(new StringReader(string.Join("\n", steps)), scene);
        return output.ToString().Split("== ");
    }

    [Fact]
    public void MenuOpensComicAboutAndQuits()
    {
        // Element 1's header names the scene the click loaded.
        Assert.StartsWith("Komix1", Play("Menu", "click Nová hra")[1]);
        Assert.StartsWith("Menu", Play("Menu", "click O hře", "click Zpět")[2]);
        // The last element ends with the quit line Run prints.
        Assert.EndsWith("quit\n", Play("Menu", "click Konec")[^1]);
    }

    [Fact]
    public void LevelSelectOpensOnlyOnceLevel1IsReached()
    {
        // Without saved progress the level-select button isn't interactable, so the click leaves
        // the menu where it was.
        var steps = Play("Menu", "wait 1", "click Výběr levelů");
        Assert.Contains("Výběr levelů: (0.0, 0.0) not interactable", steps[1]);
        Assert.StartsWith("Menu", steps[2]);
        // One frame of Level 1 saves progress, which unlocks the button.
        Play("Level 1", "wait 1");
        steps = Play("Menu", "wait 1", "click Výběr levelů");
        Assert.Contains("Výběr levelů: (0.0, 0.0) interactable", steps[1]);
        Assert.StartsWith("Výběr levelů t=0.00", steps[2]);
    }

    [Fact]
    public void ResetWipesProgressAndReturnsToMenu()
    {
        PlayerPrefs.SetInt("postuplev1", 1);
        // Holding r one frame reloads the menu (t back to 0.00) and clears progress.
        Assert.StartsWith("Menu t=0.00", Play("Menu", "wait 1", "hold 1 r")[2]);
        Assert.Equal(0, PlayerPrefs.GetInt("postuplev1"));
        PlayerPrefs.SetInt("postuplev1", 1);
        Assert.StartsWith("Menu t=0.00", Play("Menu", "click Reset")[1]);
        Assert.Equal(0, PlayerPrefs.GetInt("postuplev1"));
    }

    [Fact]
    public void ComicPlaysItsFramesInTurnAndOpensLevel1After7Seconds()
    {
        // 61 frames start frame1, then each 90 more pass to the next one. 61+90+90+90+1 = 332
        // frames print t=5.53, so a frame is 1/60 s, and that space press skips nothing. 89 more
        // frames (421, about 7.02 s) show press, and the touch then opens Level 1.
        var steps = Play("Komix1", "wait 61", "wait 90", "wait 90", "wait 90", "hold 1 space", "wait 89", "hold 1 touch");
        Assert.Contains("frame1: (0.0, 0.0) playing", steps[1]);
        Assert.Contains("  frame1: (0.0, 0.0)\n  frame2: (0.0, 0.0) playing\n", steps[2]);
        Assert.Contains("  frame2: (0.0, 0.0)\n  frame3: (0.0, 0.0) playing\n", steps[3]);
        Assert.Contains("  frame3: (0.0, 0.0)\n  frame4: (0.0, 0.0) playing\n", steps[4]);
        Assert.StartsWith("Komix1 t=5.53", steps[5]);
        Assert.Contains("  frame4: (0.0, 0.0)\n  press: (0.0, 0.0) playing\n", steps[6]);
        Assert.StartsWith("Level 1 t=0.00", steps[7]);
    }

    [Theory]
    [InlineData("1", "Level 1")]
    [InlineData("7", "Level 8")]
    [InlineData("Bonus", "Level Bonus")]
    [InlineData("Zpět", "Menu")]
    public void LevelSelectLoadsWhatVyberleveluSays(string button, string scene)
    {
        // Each button loads its scene on the first frame; "7" opens Level 8, as l7 does.
        Assert.StartsWith(scene + " t=0.00", Play("Výběr levelů", "click " + button)[1]);
    }

    [Fact]
    public void EnteringALevelSavesProgress()
    {
        Play("Výběr levelů", "click 3", "wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("postuplev3"));
        Play("Výběr levelů", "click 1", "wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("postuplev1"));
    }

    [Fact]
    public void CraftThrustsWithFlameAndSoundSpinsWithoutInputAndLeavesOnM()
    {
        // 30 frames of thrust lift the craft to y 1.1 with its flame as a child and the let sound
        // playing. 30 frames without input leave it at 3.2, turned 11°, with the flame off. m then
        // opens the menu.
        var steps = Play("Level 2", "hold 30 space", "wait 30", "hold 1 m");
        Assert.Contains("  rak: (0.0, 1.1)\n  plamen: (0.0, 1.1)\n", steps[1]);
        Assert.Contains("  let: (0.0, 0.0) playing\n", steps[1]);
        Assert.Contains("  rak: (0.0, 3.2) 11°\n  plamen: off\n", steps[2]);
        Assert.StartsWith("Menu t=0.00", steps[3]);
        // m leaves for the menu even while paused, and one frame there reaches t=0.02 (1/60 s
        // rounded), so time runs again.
        Assert.StartsWith("Menu t=0.02", Play("Level 2", "click Pauza", "hold 1 m", "wait 1")[3]);
    }

    [Fact]
    public void RingsRaiseTheScoreAndFullScoreOpensTheGoalToTheNextLevel()
    {
        // Level 3 has three rings, and its goal starts hidden because scoremax 3 is not below 3.
        var steps = Play("Level 3", "wait 1", "enter rak kolo1", "enter rak kolo2", "enter rak kolo3", "enter rak cíl");
        Assert.Contains("  sb: (-14.0, 5.0)\n  bood: (0.0, 0.0) playing\n", steps[2]);
        Assert.Contains("  kolo1: off\n", steps[2]);
        // After two rings of three the goal still hasn't printed.
        Assert.DoesNotContain("cíl", steps[3]);
        Assert.Contains("  sb: (0.0, 5.0)\n", steps[4]);
        // The third ring brings the score bar to 0.0 and shows the goal; entering it loads Level
        // 4.
        Assert.Contains("  cíl: (0.0, 0.0)\n", steps[4]);
        Assert.StartsWith("Level 4 t=0.00", steps[5]);
    }

    [Fact]
    public void HitsCostHealthOnceInHalfASecondAndNoHealthRestarts()
    {
        // A hit after 61 frames costs one health (bar to -4.5) and plays auu, and a second hit one
        // frame later costs nothing. After 30 more frames, past half a second, entering the
        // asteroid costs another.
        var steps = Play("Level 4", "wait 61", "hit rak asteroid", "hit rak asteroid", "wait 30", "enter rak asteroid");
        Assert.Contains("  hb: (-4.5, -5.0)\n  auu: (0.0, 0.0) playing\n", steps[2]);
        Assert.DoesNotContain("hb:", steps[3]);
        Assert.Contains("  hb: (-9.0, -5.0)\n", steps[5]);
        Assert.StartsWith("Level 4 t=0.00", Play("Level 4", "enter rak restart")[1]);
        // Level 1 has healthmax 1, so one hit restarts it.
        Assert.StartsWith("Level 1 t=0.00", Play("Level 1", "wait 61", "hit rak asteroid")[2]);
        // A hit 31 frames into the level costs nothing, while at 61 frames it does.
        Assert.DoesNotContain("hb:", Play("Level 4", "wait 1", "wait 30", "hit rak asteroid")[3]);
    }

    [Fact]
    public void KolsvitHitsLightTheNextRingAndTheEighthOpensThePortal()
    {
        // Eight entries after one frame, so element k prints after entry k-1; the first entry
        // unlights ring 0, lights ring 1 and starts nextmusic.
        var steps = Play("Level Bonus", "wait 1", "enter rak kolsvit0", "enter rak kolsvit1", "enter rak kolsvit2", "enter rak kolsvit3", "enter rak kolsvit4", "enter rak kolsvit2", "enter rak kolsvit3", "enter rak kolsvit4");
        Assert.Contains("  kolsvit0: off\n  kolnesvit0: (0.0, 0.0)\n  kolsvit1: (0.0, 0.0)\n  kolnesvit1: off\n", steps[2]);
        Assert.Contains("  nextmusic: (0.0, 0.0) playing\n", steps[2]);
        // After the fifth entry ring 2 shows lit again and ring 4 unlit.
        Assert.Contains("  kolsvit2: (0.0, 0.0)\n  kolnesvit2: off\n  kolsvit4: off\n  kolnesvit4: (0.0, 0.0)\n", steps[6]);
        Assert.DoesNotContain("portál", steps[8]);
        // The seventh entry opens nothing and the eighth shows the portal.
        Assert.Contains("  kolsvit4: off\n  kolnesvit4: (0.0, 0.0)\n  portál: (0.0, 0.0)\n", steps[9]);
    }

    [Fact]
    public void CameraFollowsSmoothlyAndQuitsOnQEscapeOrFourTouches()
    {
        // With smoothing on, the camera trails the craft: 0.6 after 30 frames of thrust, 2.5 after
        // 30 more.
        var steps = Play("Level 2", "hold 30 space", "wait 30");
        Assert.Contains("  Main Camera: (0.0, 0.6)\n", steps[1]);
        Assert.Contains("  Main Camera: (0.0, 2.5)\n", steps[2]);
        // A scene only for this test, Level 2 with smoothing off; it stays registered for the rest
        // of the run.
        Engine.scenes["Level 2 bez smooth"] = () =>
        {
            Engine.scenes["Level 2"]();
            GameObject.Find("Main Camera").GetComponent<Hra>().smooth = false;
        };
        // Without smoothing the camera reaches 1.0 in the same 30 frames.
        Assert.Contains("  Main Camera: (0.0, 1.0)\n", Play("Level 2 bez smooth", "hold 30 space")[1]);
        Assert.EndsWith("quit\n", Play("Level 2", "hold 1 q")[^1]);
        Assert.EndsWith("quit\n", Play("Level 2", "hold 1 escape")[^1]);
        Assert.EndsWith("quit\n", Play("Level 2", "hold 1 touch touch touch touch")[^1]);
    }

    [Fact]
    public void PauseStopsTimeAndShowsTheMenuUntilContinued()
    {
        // 10 frames of thrust, pause, 30 paused frames of thrust, continue, then leave for the
        // menu.
        var steps = Play("Level 2", "hold 10 space", "click Pauza", "hold 30 space", "click Pokračovat", "click Do menu");
        Assert.Contains("  Pauza menu: (0.0, 0.0)\n", steps[2]);
        // While paused, t stays at 0.17 (10 frames) and the camera has only reached 0.1.
        Assert.StartsWith("Level 2 t=0.17\n  Main Camera: (0.0, 0.1)\n", steps[3]);
        // After continuing, the craft shows 0.2 and the pause menu is hidden.
        Assert.Contains("  rak: (0.0, 0.2)\n", steps[4]);
        Assert.Contains("  Pauza menu: off\n", steps[4]);
        Assert.StartsWith("Menu t=0.00", steps[5]);
        // Leaving through the menu button puts timeScale back to 1.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void EndingReturnsToMenuOrQuits()
    {
        // Space returns to the menu after a first frame, a touch even on the first frame; q or
        // four fingers quit.
        Assert.StartsWith("Menu t=0.00", Play("Ending", "wait 1", "hold 1 space")[2]);
        Assert.StartsWith("Menu t=0.00", Play("Ending", "hold 1 touch")[1]);
        Assert.EndsWith("quit\n", Play("Ending", "hold 1 q")[^1]);
        Assert.EndsWith("quit\n", Play("Ending", "hold 1 touch touch touch touch")[^1]);
    }

    [Fact]
    public void ShipRidesWithItsHolderLeavesAt55SecondsAndTheTimerGoesOn()
    {
        // 1320 frames reach 22 s. The next single frame, at t=22.02, changes nothing, and the drak
        // and 2 it logs end element 1.
        var steps = Play("Změna lodi", "wait 1320", "wait 1", "wait 1980", "wait 60", "wait 300");
        Assert.Contains("  mateřská loď: (0.0, 20.2)\n  loď: (0.0, 20.2)\n  držák: (0.0, 20.2)\n  drak: (0.0, 0.0)\ndrak\n2\n", steps[1]);
        Assert.Equal("Změna lodi t=22.02\n", steps[2]);
        // At 56.02 s the ship no longer rides with the mother ship: 3.0 to the side and 4.7 below
        // it. 300 more frames pass the 60-second timer and load Level 6, and a touch loads it at
        // once.
        Assert.Contains("  mateřská loď: (0.0, 130.8)\n  loď: (3.0, 126.1)\n", steps[4]);
        Assert.StartsWith("Level 6", steps[5]);
        Assert.StartsWith("Level 6 t=0.00", Play("Změna lodi", "hold 1 touch")[1]);
    }

    [Fact]
    public void TutorialTextSlidesAfter5SecondsAndAPressAndIsRemoved()
    {
        // After a press and 241 frames (4.02 s) the text hasn't moved. At 6.02 s it is at y 1.0,
        // and by 12.68 s it is gone.
        var steps = Play("Level 1", "hold 1 space", "wait 240", "wait 120", "wait 400");
        Assert.DoesNotContain("návod", steps[2]);
        Assert.Contains("  návod: (0.0, 1.0)\n", steps[3]);
        Assert.Contains("  návod: gone\n", steps[4]);
        // Without a press it hasn't moved by 6.02 s.
        Assert.DoesNotContain("návod", Play("Level 1", "wait 1", "wait 360")[2]);
    }

    [Fact]
    public void HazardsSpinFlyLoopAndLeave()
    {
        // A ring with rotace 1 turns 100° in 60 frames and the asteroid with 0.5 turns half that,
        // while the shot climbs to 1.6 and then 6.7.
        var steps = Play("Level 3", "wait 60", "wait 61", "exit bounds střela(Clone)", "hit bounds asteroid");
        Assert.Contains("  kolo1: (0.0, 0.0) 100°\n", steps[1]);
        Assert.Contains("  asteroid: (0.0, 0.0) 50°\n", steps[1]);
        Assert.Contains("  střela(Clone): (0.0, 1.6)\n", steps[1]);
        Assert.Contains("  střela(Clone): (0.0, 6.7)\n", steps[2]);
        // Leaving bounds removes the shot, and a new shot of the same name prints at the spawn
        // point; hitting bounds removes the asteroid.
        Assert.Contains("  střela(Clone): gone\n", steps[3]);
        Assert.Contains("  střela(Clone): (0.0, 0.0)\n", steps[3]);
        Assert.Contains("  asteroid: gone\n", steps[4]);
        // Level 4's flus climbs to y 7.0 by frame 209 and logs reset flus, and two frames later it
        // is back at y -5.
        steps = Play("Level 4", "wait 209", "wait 2");
        Assert.Contains("  flus: (0.0, 7.0)\nreset flus\n", steps[1]);
        Assert.Contains("  flus: (0.0, -5.0)\n", steps[2]);
        // A ring hitting kolsvit0 unlights it as well.
        Assert.Contains("  kolsvit0: off\n", Play("Level Bonus", "wait 1", "hit kolo1 kolsvit0")[2]);
    }

    [Theory]
    [InlineData("Level 1", "off", "off")]
    [InlineData("Level 2", "-18.5 -9.5 0.0", "0.0 -9.5")]
    [InlineData("Level 3", "-18.5 -14.0 -7.0 0.0", "0.0 -7.0 -14.0")]
    [InlineData("Level 4", "-18.5 -13.5 -9.0 -4.5 0.0", "0.0 -4.5 -9.0 -13.5")]
    [InlineData("Level 5", "-18.5 -15.0 -12.0 -9.5 -6.0 -3.0 0.0", "0.0 -7.0 -14.0")]
    public void BarsStandByScoremaxAndHealthmax(string level, string scores, string healths)
    {
        // One wait, then one ring a score step and one hit plus 30 frames a health step, so every
        // hit counts.
        var steps = new List<string> { "wait 61" };
        for (int i = 1; i < scores.Split(' ').Length; i++)
        {
            steps.Add("enter rak kolo" + i);
        }
        for (int i = 1; i < healths.Split(' ').Length; i++)
        {
            steps.AddRange(new[] { "hit rak asteroid", "wait 30" });
        }
        var output = string.Concat(Play(level, steps.ToArray()));
        // Lists the x of each printed line for that bar, "off" for a hidden one; Level 1's bars
        // print once, hidden, since both its maxima are 1.
        string Bar(string name) => string.Join(" ", Regex.Matches(output, "  " + name + @": (off|\((\S+),)").Select(m => m.Groups[2].Success ? m.Groups[2].Value : "off"));
        Assert.Equal(scores, Bar("sb"));
        Assert.Equal(healths, Bar("hb"));
    }
}
