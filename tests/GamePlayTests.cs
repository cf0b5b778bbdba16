/*
 * Drives level 2 through the Program's commands and checks the printed screen and sound lines,
 * Time.timeScale, the static GamePlay.playerHealth and PlayerPrefs.txt. Each test starts the game
 * with its own prefs lines and loads level 2. It then taps the pause and dialog buttons at the
 * coordinates listed above, hits the Triger object with tagged objects, or sets playerHealth to 0
 * to end the game. Output is taken after each call, so each assertion sees only what its own
 * commands printed.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Pause button 10 10; pause dialog: Resume 300 380, Restart 550 380, Home 800 380;
// game over: Restart 300 380, Home 550 380.
public class GamePlayTests : Play
{
    [Fact]
    public void Hud_shows_score_best_score_full_health_bar_level_and_pause_button()
    {
        Start(false, "bestScore=120");
        Run("load 2");
        string hud = Run("frame");
        Assert.Contains("label 0 511.2 25.2 12.8 72.0\n", hud);
        Assert.Contains("label 120 789.1 25.2 128.0 72.0\n", hud);
        Assert.Contains("texture clockFG 116.6 60.8 194.3 -18.6\n", hud);
        Assert.Contains("texture texLevel1 0.0 93.6 256.0 50.4\n", hud);
        Assert.Contains("button customStyles[2] 0.0 0.0 76.8 79.2\n", hud);
    }

    [Fact]
    public void Pause_stops_time_until_resume_and_restart_or_home_start_the_indicator()
    {
        Start(false);
        Run("load 2");
        // The pause button is drawn at 0,0 with a size of 76.8 by 79.2, so a tap at 10,10 lands
        // inside it.
        string paused = Run("click 10 10");
        Assert.StartsWith("sound buttonClick\nad\n", paused);
        Assert.Contains("texture gamePause ", paused);
        Assert.Equal(0, Time.timeScale);
        // A second of frames passes no game time while timeScale is 0, so the pause dialog is
        // still drawn.
        Assert.Contains("texture gamePause ", Run("wait 1"));

        Run("click 300 380");
        Assert.DoesNotContain("texture gamePause ", Run("frame"));
        Assert.Equal(1, Time.timeScale);
        Assert.StartsWith("sound buttonClick\nad\n", Run("key Escape"));
        Assert.Equal(0, Time.timeScale);

        // Resumes, drives a car into the trigger, and pauses again before the restart.
        Run("click 300 380", "hit Triger car", "click 10 10");
        string restarted = Run("click 550 380");
        Assert.StartsWith("sound buttonClick\nactivity indicator\nlevel 2\n", restarted);
        Assert.Contains("label 0 511.2 ", restarted);
        Assert.Equal(1, Time.timeScale);

        Run("click 10 10");
        Assert.StartsWith("sound buttonClick\nactivity indicator\nlevel 0\n", Run("click 800 380"));
    }

    [Fact]
    public void Game_over_shows_one_ad_saves_a_beaten_best_score_and_restart_runs_time_again()
    {
        Start(false, "bestScore=40");
        Run("load 2", "hit Triger man6");
        GamePlay.playerHealth = 0;
        // Health is 0 across two frames, yet the ad is shown only once.
        string over = Run("frame", "frame");
        Assert.Equal(1, Count(over, "ad"));
        Assert.Contains("texture gameOver ", over);
        Assert.Equal(0, Time.timeScale);
        // After the man6 hit, the best score of 40 is beaten and replaced with 50, and the file
        // holds only that line.
        Assert.Equal(new[] { "bestScore=50" }, File.ReadAllLines("PlayerPrefs.txt"));

        Assert.StartsWith("sound buttonClick\nlevel 2\n", Run("click 300 380"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1000, GamePlay.playerHealth);
    }

    [Fact]
    public void Game_over_keeps_a_higher_best_score()
    {
        Start(false, "bestScore=100");
        Run("load 2", "hit Triger car");
        GamePlay.playerHealth = 0;
        Run("frame");
        Assert.Equal(100, PlayerPrefs.GetInt("bestScore"));
        Assert.Equal(new[] { "bestScore=100" }, File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void Game_over_home_runs_time_again_for_the_next_level()
    {
        Start(false);
        Run("load 2");
        GamePlay.playerHealth = 0;
        Run("frame");
        Assert.StartsWith("sound buttonClick\nlevel 0\n", Run("click 550 380"));

        Run("load 2", "hit Triger man1");
        // The 210 frames of a 7 second wait, run at a timeScale that Home set back to 1, let the
        // man1 object be removed.
        Assert.DoesNotContain("object man1 ", Run("wait 7"));
    }

    [Fact]
    public void Running_over_man1_to_man5_plays_the_die_sound_once_each()
    {
        Start(false);
        Run("load 2");
        foreach (string man in new[] { "man1", "man2", "man3", "man4", "man5" })
        {
            Assert.StartsWith("sound manDieSound\nsound dieSound\n", Run("hit Triger " + man));
            // The next frame must not repeat the die sound.
            Assert.Equal(0, Count(Run("frame"), "sound dieSound"));
        }
        Assert.Equal(0, Count(Run("hit Triger man6"), "sound dieSound"));
    }
}
