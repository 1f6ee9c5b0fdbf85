/*
 * Reads two settings from SilentSacks.cfg in the BepInEx config folder, exposes them through
 * static properties, and applies the Harmony postfix on EnemyRespawnerVisual.Start. Load must
 * finish before that postfix runs, because the postfix reads these properties and the log source,
 * which are all null until Load assigns them.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;
using MTFO.Managers;
using System.IO;
using UnityEngine;

namespace SilentSacks.Content
{
    [BepInPlugin("com.modauthor.SilentSacks", "SilentSacks", "1.0.0")]
    [BepInProcess("GTFO.exe")] //set the plugin to only load if gtfo.exe is launched
    public class PluginSetup : BasePlugin
    {
        public static ManualLogSource logSource;
        public string Category = "SACK SETTINGS";
        public PluginSetup() { }

        public static string ChainedPuzzlePath = Path.Combine(ConfigManager.CustomPath, "Debug", "ChainedPuzzleDebug.json");
        public static string LightSettingsPath = Path.Combine(ConfigManager.CustomPath, "Debug", "LightSettingsDebug.json");
        public static string EnemyDataPath = Path.Combine(ConfigManager.CustomPath, "Debug", "EnemyDataDebug.json");

        public static ConfigEntry<bool> HaveSoundEnabled;
        public static ConfigEntry<float> ChanceToKill;

        /// <summary>
        /// Compared against a roll from 0 to 1, so with sound on, 0 silences no spawn.
        /// </summary>
        public static float ChanceToKillSack
        {
            get { return ChanceToKill.Value; } 
        }

        public static bool SoundEnabled
        {

            get { return HaveSoundEnabled.Value; }

        }

        public override void Load()
        {
            string configFilePath = Path.Combine(Paths.ConfigPath, "SilentSacks.cfg");

            ConfigFile config = new ConfigFile(configFilePath, true); //grab the good old config file

            // With the default false, every spawn is silenced and ChanceToKill has no effect.
            HaveSoundEnabled = config.Bind<bool>(Category, "HaveSoundEnabled?", false, "Do the sacks have sound enabled? If true then all sacks will make noise. If set to false, then no sacks can make noise.");
            ChanceToKill = config.Bind<float>(Category, "ChanceToKill", 0.5f, "What is probability that a sack will make not noise. (between 0 and 1. 0 being all sacks make noise, 1 being no make noise.)");

            // Set before patching so the postfix can log on its first call.
            logSource = Log; //rename log

            logSource.LogDebug("Chance to kill sacks: " + ChanceToKillSack.ToString());
            logSource.LogDebug("Is sound enabled?: " + SoundEnabled.ToString());

            // Patching comes last so the postfix only runs once both config entries are bound.
            Harmony.CreateAndPatchAll(typeof(EnemyRespawnerVisual_Start_Postfix)); //initialze harmony
        }
    }
}
