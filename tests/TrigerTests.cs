/*
 * Tests level 2's hit handling by sending text commands through the inherited Run and checking the
 * screen text it returns. Each test calls Start and loads level 2, then sends "hit Triger" or "hit
 * Triger2" with an object name. The returned text is checked for the sound played, spawned effect
 * objects, the object's component states and the score label. Score builds up over the hits within
 * one test, so the label values are running totals.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class TrigerTests : Play
{
    [Fact]
    public void Props_spawn_their_effect_and_sound_and_all_but_the_tree_add_10()
    {
        Start(false);
        Run("load 2");
        int score = 0;
        // Each of the five props adds 10, so the label climbs 10, 20 … 50.
        foreach (var (prop, effect, sound) in new[] { ("hydrent", "sparking", "hydrenSound"), ("car", "careff", "carSound"), ("roadlight", "lighteff", "roadlightSound"), ("drum", "drumeff", "drumSound"), ("barrier", "barriereff", "barrierSound") })
        {
            string hit = Run("hit Triger " + prop);
            score += 10;
            Assert.StartsWith("sound " + sound + "\n", hit);
            Assert.Contains("object " + effect + "(Clone) [Untagged] 0.0 0.0 0.0\n", hit);
            Assert.Contains("label " + score + " 511.2 ", hit);
        }

        // The label still reads 50 after the tree, which shows the tree adds nothing.
        string tree = Run("hit Triger tree");
        Assert.StartsWith("sound treeSound\n", tree);
        Assert.Contains("object treeeff(Clone) ", tree);
        Assert.Contains("label 50 511.2 ", tree);
    }

    [Fact]
    public void Men_die_solid_frozen_and_silent_score_50_and_go_after_6_seconds()
    {
        Start(false);
        Run("load 2");
        string hit = Run("hit Triger man8");
        Assert.StartsWith("sound manDieSound\n", hit);
        Assert.Contains("object man8 [man8] 0.0 0.0 0.0\n  Collider solid\n  Rigidbody FreezeAll\n  Animation 4LegsDeath\n  activator off\n  MarineTroopHitDownToRun off\n", hit);
        Assert.Contains("  TextMesh +50 ", hit);
        Assert.Contains("label 50 511.2 ", hit);
        // The man is still present at 5.9 s, and one more 0.1 s (6 s in all) removes him.
        Assert.Contains("object man8 ", Run("wait 5.9"));
        Assert.DoesNotContain("object man8 ", Run("wait 0.1"));

        // These five men play "death" rather than the "4LegsDeath" animation that man8 uses.
        foreach (string man in new[] { "man1", "man7", "man17", "man20", "man24" })
            Assert.Contains("object " + man + " [" + man + "] 0.0 0.0 0.0\n  Collider solid\n  Rigidbody FreezeAll\n  Animation death\n", Run("hit Triger " + man));

        // man11 gets no sound, and the text ends at its bare object line, so no component state is
        // printed for it.
        string other = Run("hit Triger man11");
        Assert.DoesNotContain("sound", other);
        Assert.EndsWith("object man11 [man11] 0.0 0.0 0.0\n", other);
    }

    [Fact]
    public void Animals_score_50_bleed_set_their_flag_and_go_at_once()
    {
        Start(false);
        Run("load 2");
        int score = 0;
        // Each flag is read through a delegate so that the static value is checked after its own
        // hit.
        foreach (var (animal, died) in new (string, Func<bool>)[] { ("zabera", () => Triger.iszaberaDie), ("pig", () => Triger.ispigDie), ("sheep", () => Triger.issheepDie), ("goat", () => Triger.isgoatDie), ("boar", () => Triger.isboarDie) })
        {
            string hit = Run("hit Triger " + animal);
            score += 50;
            Assert.StartsWith("sound animalDieSound\n", hit);
            Assert.Contains("object Bloood(Clone) ", hit);
            Assert.DoesNotContain("object " + animal + " ", hit);
            Assert.Contains("label " + score + " 511.2 ", hit);
            Assert.True(died());
        }
    }

    [Fact]
    public void Triger2_kills_man20_to_man24_with_its_own_sound_and_ignores_the_rest()
    {
        Start(false);
        Run("load 2");
        string hit = Run("hit Triger2 man21");
        Assert.StartsWith("sound manDieSound2\n", hit);
        Assert.Contains("object man21 [man21] 0.0 0.0 0.0\n  Collider solid\n  Rigidbody FreezeAll\n  Animation death\n  activator off\n  MarineTroopHitDownToRun off\n", hit);
        Assert.Contains("label 50 511.2 ", hit);

        // The label stays at the 50 scored for man21, so man1 scored nothing under Triger2.
        string other = Run("hit Triger2 man1");
        Assert.DoesNotContain("sound", other);
        Assert.Contains("label 50 511.2 ", other);
        Assert.EndsWith("object man1 [man1] 0.0 0.0 0.0\n", other);
    }

    [Fact]
    public void Score_pop_up_rises_and_fades_in_a_second_then_stays()
    {
        Start(false);
        Run("load 2", "hit Triger man6");
        // At 0.47 s the pop-up should sit near height 50 with alpha near 0.5, within the
        // tolerances Near allows.
        Assert.Equal((50f, 0.5f), PopUp(Run("wait 0.47")), new Near());
        var faded = PopUp(Run("wait 0.6"));
        // By 1.07 s the alpha has reached zero or below, and a further second leaves height and
        // alpha unchanged.
        Assert.True(faded.alpha <= 0);
        Assert.Equal(faded, PopUp(Run("wait 1")));
    }

    /// <summary>The height and alpha of the "+50" pop-up on the printed screen.</summary>
    static (float height, float alpha) PopUp(string screen)
    {
        string[] lines = screen.Split('\n');
        int at = Array.FindIndex(lines, l => l.StartsWith("object ScoreFlash "));
        Assert.StartsWith("  TextMesh +50 ", lines[at + 1]);
        // Height is the fifth space-separated token of the object line, the middle coordinate
        // after name and tag. Alpha is the last token of the TextMesh line.
        return (float.Parse(lines[at].Split(' ')[4], CultureInfo.InvariantCulture), float.Parse(lines[at + 1].Split(' ').Last(), CultureInfo.InvariantCulture));
    }

    class Near : System.Collections.Generic.IEqualityComparer<(float, float)>
    {
        /// <summary>
        /// This allows height within 2 and alpha within 0.02, so (49.1, 0.49) matches (50, 0.5).
        /// </summary>
        public bool Equals((float, float) a, (float, float) b) => Math.Abs(a.Item1 - b.Item1) < 2 && Math.Abs(a.Item2 - b.Item2) < 0.02;
        /// <summary>
        /// The constant hash leaves every comparison to Equals.
        /// </summary>
        public int GetHashCode((float, float) value) => 0;
    }
}
