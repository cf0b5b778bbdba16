/*
 * Checks both level pickers by tapping their play, next, previous and home buttons at the
 * coordinates noted above and reading what each command prints. A page's level is its index plus
 * 2, so page 0 loads level 2 and page 2 loads level 4. A page p from 1 on plays only when a
 * levelpcleared line is in PlayerPrefs.txt. A locked page draws a lock texture and leaves
 * Application.loadedLevel at 1.
 */
using UnityEngine;
using Xunit;

public class LevelPickerTests : Play
{
    // SelectLevel: play 1150 50, next 1150 300, previous 100 300, home 50 30.
    [Fact]
    public void SelectLevel_pages_stop_at_0_and_4_and_only_unlocked_missions_play()
    {
        Start(true, "level1cleared=true");
        // Previous on page 0 stays on page 0.
        Run("click 100 300");
        Assert.Contains("texture mission1 ", Run("frame"));

        // Six taps on next still end on page 4, where no button with style 7 is drawn.
        Run("click 1150 300", "click 1150 300", "click 1150 300", "click 1150 300", "click 1150 300", "click 1150 300");
        string last = Run("frame");
        Assert.Contains("texture mission5 ", last);
        Assert.Contains("texture lockLevel ", last);
        Assert.DoesNotContain("button customStyles[7]", last);

        Run("click 100 300", "click 100 300");
        string locked = Run("click 1150 50");
        Assert.Contains("texture mission3 ", locked);
        Assert.Contains("texture lockLevel ", locked);
        Assert.Equal(1, Application.loadedLevel);

        Run("click 100 300");
        string play = Run("click 1150 50");
        // Page 1 with level1cleared loads level 3, after the indicator and without a click sound,
        // since SoundOn is unset.
        Assert.StartsWith("activity indicator\nlevel 3\n", play);
    }

    [Fact]
    public void SelectLevel_clicks_sound_only_when_SoundOn_is_True_and_home_loads_level_0()
    {
        Start(true, "SoundOn=True", "level2cleared=true");
        Assert.StartsWith("sound buttonClick\nactivity indicator\nlevel 2\n", Run("click 1150 50"));

        Run("load 1", "click 1150 300", "click 1150 300");
        Assert.StartsWith("sound buttonClick\nactivity indicator\nlevel 4\n", Run("click 1150 50"));

        Run("load 1");
        Assert.StartsWith("sound buttonClick\nlevel 0\n", Run("click 50 30"));

        // Starting again without SoundOn drops the click sound, and page 0 still loads level 2.
        Start(true);
        Assert.StartsWith("activity indicator\nlevel 2\n", Run("click 1150 50"));
    }

    // SelectLevel1: play 1100 50 (page 4: 500 600), next 1200 300, previous 50 300, home 50 50.
    [Fact]
    public void SelectLevel1_page_0_shows_its_animals_and_plays_after_an_ad()
    {
        string first = Start(false);
        foreach (string animal in new[] { "Elephant", "phynsirios", "hipotansious" })
            Assert.Contains("object " + animal + " ", first);
        foreach (string animal in new[] { "lion", "bear", "fox", "zebra", "wolf" })
            Assert.DoesNotContain("object " + animal + " ", first);

        // Page 0 plays level 2 after an ad, with neither a click sound nor the activity indicator.
        Assert.StartsWith("ad\nlevel 2\n", Run("click 1100 50"));
    }

    [Fact]
    public void SelectLevel1_locked_pages_show_the_lock_and_unlocked_ones_load_their_level()
    {
        Start(false, "level1cleared=true", "level4cleared=true", "level6cleared=true");
        string page1 = Run("click 1200 300");
        Assert.StartsWith("sound buttonClick\n", page1);
        Assert.Contains("object lion ", page1);
        Assert.DoesNotContain("object phynsirios ", page1);
        Assert.StartsWith("sound buttonClick\nad\nactivity indicator\nlevel 3\n", Run("click 1100 50"));

        Run("load 1", "click 1200 300", "click 1200 300");
        string locked = Run("click 1100 50");
        Assert.Contains("texture lockLevel2 ", locked);
        Assert.Equal(1, Application.loadedLevel);

        Run("click 1200 300", "click 1200 300", "frame");
        // Page 4 moves its play button to 500,600 and, with level4cleared, loads level 6.
        Assert.StartsWith("sound buttonClick\nactivity indicator\nlevel 6\n", Run("click 500 600"));

        // Seven taps on next from page 0 reach the page that loads level 8, which level6cleared
        // unlocks.
        Run("load 1", "click 1200 300", "click 1200 300", "click 1200 300", "click 1200 300", "click 1200 300", "click 1200 300", "click 1200 300", "frame");
        Assert.StartsWith("sound buttonClick\nactivity indicator\nlevel 8\n", Run("click 500 600"));

        Run("load 1");
        Assert.StartsWith("level 0\n", Run("click 50 50"));
    }
}
