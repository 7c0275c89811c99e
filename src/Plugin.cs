/*
 * Loads an asset bundle of replacement audio from the plugin's folder at startup, then applies
 * Harmony patches that swap Minos Prime's voice clips, some level audio clips and the boss bar
 * name. Every patch reads the shared static bundle, so Awake loads it before patching. The voice
 * patch runs after each MinosPrime starts, the level patch after a map's StockMapInfo wakes, and
 * the name patch before a boss bar wakes.
 */
using BepInEx;
using HarmonyLib;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace BritishMinos
{
    [BepInPlugin("Jalvator.BritishMinos", "BritishMinos", "1.1.0")]
    public class Plugin : BaseUnityPlugin
    {
        static Harmony harmony;
        internal static AssetBundle LowTierMinosBundle;

        private void Awake()
        {
            string bundleTarget = "britishminos";

            // Loading here, before PatchAll, means the bundle is set before any patched method can
            // run.
            LowTierMinosBundle = AssetBundle.LoadFromFile(Path.Combine(ModPath(), bundleTarget));

            harmony = new Harmony("ltg.Minos");
            harmony.PatchAll();
        }

        public static string ModPath()
        {
            // Cuts the assembly's full path at its last directory separator, so a path ending in
            // plugins/BritishMinos.dll gives the plugins folder with no trailing separator.
            return Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf(Path.DirectorySeparatorChar));
        }

        private static SubtitledAudioSource.SubtitleDataLine MakeLine(string subtitle, float time)
        {
            var line = new SubtitledAudioSource.SubtitleDataLine();

            return line;
        }

        [HarmonyPatch(typeof(MinosPrime), "Start")]
        class MinosVoicePatch
        {
            /// <summary>
            /// As a postfix this runs after the original Start, so these assignments override
            /// whatever Start set; each attack now has a single-clip array, so it always plays the
            /// same line.
            /// </summary>
            static void Postfix(MinosPrime __instance)
            {
                //Changes voice line to new voice line
                Debug.Log("Replacing minos voice lines");

                __instance.dropkickVoice = new AudioClip[] { LowTierMinosBundle.LoadAsset<AudioClip>("minosjudgement.ogg") };
                __instance.comboVoice = new AudioClip[] { LowTierMinosBundle.LoadAsset<AudioClip>("minosprepare.ogg") };
                __instance.boxingVoice = new AudioClip[] { LowTierMinosBundle.LoadAsset<AudioClip>("minosthyend.ogg") };
                __instance.riderKickVoice = new AudioClip[] { LowTierMinosBundle.LoadAsset<AudioClip>("minosdie.ogg") };
                __instance.dropAttackVoice = new AudioClip[] { LowTierMinosBundle.LoadAsset<AudioClip>("minoscrush.ogg") };
                __instance.phaseChangeVoice = LowTierMinosBundle.LoadAsset<AudioClip>("minosweak.ogg");
            }
        }
        [HarmonyPatch(typeof(StockMapInfo), "Awake")]
        class LevelSoundPatch
        {
            static void Postfix(StockMapInfo __instance)
            {
                //Changes audio clip templates for clips to new sound bites
                foreach (AudioSource source in Resources.FindObjectsOfTypeAll<AudioSource>())
                {
                    // Skips sources with no clip, since reading the name of a missing clip would
                    // fail.
                    if (source.clip)
                    {
                        if (source.clip.name == "mp_intro2")
                        {
                            Debug.Log("Replacing minos intro");
                            source.clip = LowTierMinosBundle.LoadAsset<AudioClip>("minosintro.ogg");
                        }
                        if (source.clip.name == "mp_outro")
                        {
                            source.clip = LowTierMinosBundle.LoadAsset<AudioClip>("minosoutro.ogg");
                        }
                        if (source.clip.name == "mp_deathscream")
                        {
                            source.clip = LowTierMinosBundle.LoadAsset<AudioClip>("minosdeathscream.ogg");
                        }
                        if (source.clip.name == "mp_useless")
                        {
                            source.clip = LowTierMinosBundle.LoadAsset<AudioClip>("minosuseless.ogg");
                        }
                    }
                }
            }
        }
        [HarmonyPatch(typeof(BossHealthBar), "Awake")]
        class BossNamePatch
        {
            /// <summary>
            /// As a prefix this changes the name before the original Awake runs.
            /// </summary>
            static void Prefix(BossHealthBar __instance)
            {
                if (__instance.bossName != "MINOS PRIME") return; //Sets the name of Minos Prime to ~BRITISH PRIME~
                __instance.bossName = "BRITISH PRIME";
            }
        }
    }
}
