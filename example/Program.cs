// Does the host's part: the loader starts the plugin, then the engine plays a level built from the arguments:
// the boss bar's name, then one clip name for each audio source ("" for a source with no clip).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

Call(new BritishMinos.Plugin(), "Awake");
var sources = args.Skip(1).Select(clip => new AudioSource { clip = clip == "" ? null : new AudioClip { name = clip } }).ToArray();
var bar = new BossHealthBar { bossName = args[0] };
var minos = new MinosPrime();
Call(new StockMapInfo(), "Awake");
Call(bar, "Awake");
Call(minos, "Start");

foreach (var source in sources)
{
    Console.WriteLine("source: " + (source.clip ? source.clip.name : "none"));
}
Console.WriteLine("boss bar: " + bar.bossName);
var voices = new[] { minos.dropkickVoice, minos.comboVoice, minos.boxingVoice, minos.riderKickVoice, minos.dropAttackVoice, new[] { minos.phaseChangeVoice } };
Console.WriteLine("voices: " + string.Join(", ", voices.SelectMany(clips => clips).Select(clip => clip.name)));

static void Call(object target, string method)
{
    target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
}
