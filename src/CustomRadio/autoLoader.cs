/*
 * Lists the events in an FMOD Studio bank by calling the native fmodstudio library directly.
 * getEventList asks for the event count, sizes a handle buffer to match and fills it, then wraps
 * each handle in an EventDescription. printPaths uses it to log each event's path and length. When
 * a native call fails, the error is returned and the out array stays null.
 */
using System;
using System.Runtime.InteropServices;
using FMOD;
using FMOD.Studio;
using RedLoader;
using SonsSdk;
using UnityEngine;

namespace CustomRadio;

internal class autoLoader
{
    [DllImport("fmodstudio", EntryPoint = "FMOD_Studio_Bank_GetEventCount")]
    private static extern RESULT FMOD_Studio_Bank_GetEventCount(IntPtr bank, out int count);

    [DllImport("fmodstudio", EntryPoint = "FMOD_Studio_Bank_GetEventList")]
    private static extern RESULT FMOD_Studio_Bank_GetEventList(IntPtr bank, IntPtr[] array, int capacity, out int count);

    public static RESULT getEventList(Bank? bank, out EventDescription[] array)
    {
        array = null;
        // bank.Value throws if bank is null, so callers must pass a loaded bank.
        RESULT result = FMOD_Studio_Bank_GetEventCount(bank.Value.handle, out var count);
        if (result != RESULT.OK)
        {
            return result;
        }

        if (count == 0)
        {
            // An empty bank gives a zero-length array instead of null, so callers can iterate it
            // safely.
            array = new EventDescription[0];
            return result;
        }

        IntPtr[] handles = new IntPtr[count];
        result = FMOD_Studio_Bank_GetEventList(bank.Value.handle, handles, count, out var listedCount);
        if (result != RESULT.OK)
        {
            return result;
        }

        if (listedCount > count)
        {
            // Clamping keeps the copy loop from reading past the end of the handle buffer.
            listedCount = count;
        }

        array = new EventDescription[listedCount];
        for (int i = 0; i < listedCount; i++)
        {
            // EventDescription is a struct, so this assignment sets the handle of the array
            // element in place.
            array[i].handle = handles[i];
        }

        return RESULT.OK;
    }
    public static void printPaths(Bank? bank)
    {
        getEventList(bank, out var array);
        int length = 0;
        string path = null;
        foreach (EventDescription eventDescription in array)
        {
            eventDescription.getLength(ref length);
            eventDescription.getPath(out path);
            RLog.Msg($"Found event -> Path: {path} Length: {length}");
        }
    }

}
