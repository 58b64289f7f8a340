// Stands in for the mod SDK: the mod base class the loader drives, the bank loader, the held items and the message box.
using System.Runtime.InteropServices;
using FMOD.Studio;
using TheForest.Utils;
using UnityEngine;

namespace SonsSdk;

public abstract class SonsMod
{
    protected Action OnUpdateCallback;

    protected virtual void OnInitializeMod()
    {
    }

    protected virtual void OnSdkInitialized()
    {
    }

    protected virtual void OnGameStart()
    {
    }

    public void InitializeMod() => OnInitializeMod();

    public void SdkInitialized() => OnSdkInitialized();

    public void GameStart()
    {
        LocalPlayer.IsInWorld = true;
        OnGameStart();
    }

    public void UpdateFrame() => OnUpdateCallback?.Invoke();
}

public static class SoundTools
{
    // The stand-in bank is text, one event a line: its path, a space, its length in ms.
    public static Bank? LoadBank(string path)
    {
        string[] lines = File.ReadAllLines(path).Where(line => line.Trim() != "").ToArray();
        IntPtr bank = Marshal.AllocHGlobal(IntPtr.Size * (lines.Length + 1));
        Marshal.WriteIntPtr(bank, (IntPtr)lines.Length);
        for (int i = 0; i < lines.Length; i++)
        {
            int space = lines[i].LastIndexOf(' ');
            var eventDescription = (lines[i][..space], int.Parse(lines[i][(space + 1)..]));
            Marshal.WriteIntPtr(bank, IntPtr.Size * (i + 1), GCHandle.ToIntPtr(GCHandle.Alloc(eventDescription)));
        }
        return new Bank { handle = bank };
    }
}

public static class ItemTools
{
    public static readonly Dictionary<int, Transform> HeldPrefabs = new();

    public static Transform GetHeldPrefab(int itemId) => HeldPrefabs[itemId];
}

public static class SonsTools
{
    public static void ShowMessageBox(string title, string message) => Console.WriteLine($"[{title}] {message}");
}
