/*
 * Loads a master.bank from the CustomRadio/bank folder under the mods directory and logs its
 * events when the SDK initializes. When the game starts, it swaps the radio track list for that
 * bank's events, but only if the bank was found and the setting is on. Config.Init in
 * OnInitializeMod has to run before OnGameStart and Update read the entry. Static fields carry the
 * bank and its found flag from SDK init to game start.
 */
using FMOD;
using FMOD.Studio;
using Il2CppSystem.Collections.Generic;
using RedLoader;
using RedLoader.Utils;
using SonsSdk;
using SUI;
using TheForest.Utils;
using UnityEngine;


namespace CustomRadio;

public class Main : SonsMod
{
    public static bool bankFound = false;
    public static Bank? master;
    public static bool settingsSubscribed = false;


    public Main()
    {
        // Hands the static Update to the loader as the update callback, so settingsUpdate gets
        // repeated chances to subscribe.
        OnUpdateCallback = Update;
    }

    public static void Update()
    {
        settingsUpdate();
    }

    
    protected override void OnSdkInitialized()
    {
        SettingsRegistry.CreateSettings(this, null, typeof(Config));

        var ModsDirectory = LoaderEnvironment.ModsDirectory;
        var path = System.IO.Path.Combine(ModsDirectory, "CustomRadio/bank");
        var bankFile = System.IO.Path.Combine(path, "master.bank");
        // Sets a var to true if the bank is found
        if (System.IO.Directory.Exists(path) && System.IO.File.Exists(bankFile))
        {
            RLog.Msg("Bank path found....");
            bankFound = true;
            RLog.Msg("loading master.bank...");
            master = SoundTools.LoadBank(bankFile);
            
            autoLoader.printPaths(master);

        }
        else
        {
            RLog.Msg(
                "Bank not found... Perhaps the master.bank or the folder is missing?");
        }


    }
    
    
    protected override void OnInitializeMod()
    {
        Config.Init();
    }


    protected override void OnGameStart()
    {
        if (bankFound && Config.enableCustomRadio.Value)
        {
            Radio.changeTracklist(master);
        }
        else
        {
            RLog.Msg(
                "Bank not found... Perhaps the master.bank or the folder is missing?");
        }
    }

    public static void settingsUpdate()
    {
        if (settingsSubscribed)
        {
            return;
        }
        // The flag is set before subscribing, so the listener is attached once no matter how often
        // Update runs.
        settingsSubscribed = true;
        Config.enableCustomRadio.OnValueChanged.Subscribe(delegate(bool _, bool _)
        {
            // The warning only appears in a loaded world, because the track list is only rebuilt
            // at game start.
            if (LocalPlayer.IsInWorld)
            {
                SonsTools.ShowMessageBox("CustomRadio", "You need to restart your world!");
            }
        });
    }
}
