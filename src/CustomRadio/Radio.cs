/*
 * Replaces the radio's built-in playlist with the events of a loaded FMOD bank. changeTracklist
 * takes the RadioPlayer on held prefab 590 and empties its song-event and song-length lists. It
 * then appends each bank event's path and length in matching order, so the two lists stay
 * index-aligned. Because of the isClear flag, only the first call changes anything and later calls
 * return early.
 */
using FMOD.Studio;
using Il2CppSystem.Collections.Generic;
using RedLoader;
using Sons.Items;
using SonsSdk;
using UnityEngine;


namespace CustomRadio;

internal class Radio
{
    public static RadioPlayer player;
    // Ensures the original track list is only cleared once
    public static bool isClear = false;
    public static void changeTracklist(FMOD.Studio.Bank? bank)
    {
        if (!isClear)
        {
            RLog.Msg("Clearing song event & song lengths list...");
            Transform heldPrefab = ItemTools.GetHeldPrefab(590);
            player = heldPrefab.GetComponent<RadioPlayer>();
            List<string> songEvents = player._trackList._songEvents;
            List<float> songLengths = player._trackList._songLengths;
            songEvents.Clear();
            songLengths.Clear();
            isClear = true;
            RLog.Msg("clear");
        }
        else
        {
            return;
        }
        
        
        Transform heldPrefab2 = ItemTools.GetHeldPrefab(590);
        player = heldPrefab2.GetComponent<RadioPlayer>();
        List<string> songEvents2 = player._trackList._songEvents;
        List<float> songLengths2 = player._trackList._songLengths;
        autoLoader.getEventList(bank, out var array);
        int length = 0;
        string path = null;
        foreach (EventDescription eventDescription in array)
        {
            eventDescription.getLength(ref length);
            eventDescription.getPath(out path);
            songEvents2.Add(path);
            // getLength reports milliseconds, so a length of 183500 is stored as 183.5 seconds.
            songLengths2.Add(length / 1000f);

        }
    }



    
}
