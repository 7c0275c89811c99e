/*
 * Checks the plugin's patches from the outside. A static constructor starts the plugin once before
 * any test runs, then each test builds game objects, calls the engine's private lifecycle method
 * on them by reflection, and asserts on the fields the patches rewrote.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PluginTests
{
    static PluginTests()
    {
        // As the loader and the engine do: create the plugin once, then call its private Awake.
        Call(new BritishMinos.Plugin(), "Awake");
    }

    // The engine calls these methods by name; reflection also keeps the JIT from inlining an empty one past its patch.
    static void Call(object target, string method)
    {
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
    }

    [Fact]
    public void BossVoicesAreTheNewClips()
    {
        var minos = new MinosPrime();
        Call(minos, "Start");

        // Assert.Single fails unless the array holds exactly one clip, and returns that clip for
        // the name check.
        Assert.Equal("minosjudgement", Assert.Single(minos.dropkickVoice).name);
        Assert.Equal("minosprepare", Assert.Single(minos.comboVoice).name);
        Assert.Equal("minosthyend", Assert.Single(minos.boxingVoice).name);
        Assert.Equal("minosdie", Assert.Single(minos.riderKickVoice).name);
        Assert.Equal("minoscrush", Assert.Single(minos.dropAttackVoice).name);
        Assert.Equal("minosweak", minos.phaseChangeVoice.name);
    }

    [Fact]
    public void LevelSoundsAreReplacedOnlyForTheirExactNames()
    {
        // The uppercase copy shows that matching is case-sensitive, and the null clip shows that a
        // source without a clip is left empty.
        var sources = new[] { "mp_intro2", "mp_outro", "mp_deathscream", "mp_useless", "MP_INTRO2", null }
            .Select(clip => new AudioSource { clip = clip == null ? null : new AudioClip { name = clip } }).ToArray();
        Call(new StockMapInfo(), "Awake");

        Assert.Equal(new[] { "minosintro", "minosoutro", "minosdeathscream", "minosuseless", "MP_INTRO2" },
            sources.Take(5).Select(source => source.clip.name));
        Assert.Null(sources[5].clip);
    }

    [Fact]
    public void OnlyMinosPrimesBarIsRenamed()
    {
        var bars = new[] { "MINOS PRIME", "Minos Prime", "ANOTHER BOSS" }.Select(name => new BossHealthBar { bossName = name }).ToArray();
        foreach (var bar in bars)
        {
            Call(bar, "Awake");
        }

        // Only the exact uppercase name is renamed; the mixed-case spelling stays as it is.
        Assert.Equal(new[] { "BRITISH PRIME", "Minos Prime", "ANOTHER BOSS" }, bars.Select(bar => bar.bossName));
    }
}
