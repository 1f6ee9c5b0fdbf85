using HarmonyLib;
using Player;
using UnityEngine;

namespace SilentSacks.Content
{
    public static class EnemyRespawnerVisual_Start_Postfix
    {
        [HarmonyPatch(typeof(EnemyRespawnerVisual), "Start")]
        public static void Postfix(EnemyRespawnerVisual __instance)
        {
            // Unity's float Range includes both ends, so num is in [0, 1].
            float num = Random.Range(0f, 1f);

            // With sound off every spawn is silenced. Otherwise a roll below the setting silences
            // it: at 0.5 a roll of 0.3 is silenced and 0.7 stays audible.
            if (!PluginSetup.SoundEnabled || num < PluginSetup.ChanceToKillSack)
            {
                //disable the sound that gets played when they spawn
                __instance.m_sound.Recycle();
                PluginSetup.logSource.LogWarning("There shall be no sack sound!");
                PluginSetup.logSource.LogWarning("Generated Number: " + num.ToString());
            } else
            {
                PluginSetup.logSource.LogWarning("We have a surviver");
            }
        }
    }
}
