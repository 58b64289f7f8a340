// The start: does the loader's and the game's part, and drives the real CustomRadio.Main.
using CustomRadio;
using RedLoader.Utils;
using Sons.Items;
using SonsSdk;
using UnityEngine;

if (args.Length > 0)
{
    LoaderEnvironment.GameRootDirectory = args[0];
}
RadioPlayer radio = Game.Start();
for (int i = 0; i < radio._trackList._songEvents.Count; i++)
{
    Console.WriteLine($"Radio track: {radio._trackList._songEvents[i]} {radio._trackList._songLengths[i]} s");
}
if (args.Length > 1 && args[1] == "toggle")
{
    // The player flips the setting in the settings page while in the world.
    Config.enableCustomRadio.Value = !Config.enableCustomRadio.Value;
}

public static class Game
{
    // Registers the held radio with two tracks of the game's own, then starts the mod, a world and a few frames.
    public static RadioPlayer Start()
    {
        var radio = new RadioPlayer();
        radio._trackList._songEvents.Add("event:/Radio/Game Track 1");
        radio._trackList._songLengths.Add(180f);
        radio._trackList._songEvents.Add("event:/Radio/Game Track 2");
        radio._trackList._songLengths.Add(240f);
        var prefab = new Transform();
        prefab.Components.Add(radio);
        ItemTools.HeldPrefabs[590] = prefab;

        var mod = new Main();
        mod.InitializeMod();
        mod.SdkInitialized();
        mod.GameStart();
        for (int frame = 0; frame < 3; frame++)
        {
            mod.UpdateFrame();
        }
        return radio;
    }
}
