/*
 * Checks that loading writes defaults to a fresh config, rereads edited values, and silences
 * spawned sacks as the sound and kill-chance settings say.
 */
using System.IO;
using BepInEx;
using SilentSacks.Content;
using Xunit;

namespace SilentSacks.Tests
{
    public class PluginTests // one class: the settings are shared statics
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets an empty temp config folder.
        /// </summary>
        private readonly string file = Path.Combine(Paths.ConfigPath = Directory.CreateTempSubdirectory().FullName, "SilentSacks.cfg");

        [Fact]
        public void LoadWritesDefaultsAndReadsEditedValues()
        {
            new PluginSetup().Load();
            Assert.Contains("ChanceToKill = 0.5", File.ReadAllText(file));
            // The second Load keeps 0.25 and appends the missing sound setting with its default.
            File.WriteAllText(file, "[SACK SETTINGS]\nChanceToKill = 0.25");
            new PluginSetup().Load();
            Assert.Equal(0.25f, PluginSetup.ChanceToKillSack);
            Assert.Contains("HaveSoundEnabled? = False", File.ReadAllText(file));
        }

        [Theory]
        [InlineData(false, 0f, false)]
        [InlineData(true, 0f, true)]
        [InlineData(true, 1f, false)]
        public void SpawnIsSilencedAsTheSettingsSay(bool soundEnabled, float chanceToKill, bool audible)
        {
            // Load makes the entries exist before their values are overwritten.
            new PluginSetup().Load();
            PluginSetup.HaveSoundEnabled.Value = soundEnabled;
            PluginSetup.ChanceToKill.Value = chanceToKill;
            EnemyRespawnerVisual sack = new();
            sack.Start();
            Assert.Equal(audible, sack.m_sound.IsPlaying);
        }
    }
}
