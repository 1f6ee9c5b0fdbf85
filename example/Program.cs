// The host: the loader loads the plugin, then the game spawns sacks.
using System;
using SilentSacks.Content;

new PluginSetup().Load();
int count = args.Length > 0 ? int.Parse(args[0]) : 10;
for (int i = 1; i <= count; i++)
{
    EnemyRespawnerVisual sack = new();
    sack.Start();
    Console.WriteLine("Sack " + i + ": " + (sack.m_sound.IsPlaying ? "audible" : "silent"));
}
