// Stands in for FMOD Studio's C# API: a bank and its events, whose handles are what SoundTools.LoadBank made.
using System.Runtime.InteropServices;

namespace FMOD
{
    public enum RESULT
    {
        OK
    }
}

namespace FMOD.Studio
{
    public struct Bank
    {
        public IntPtr handle;
    }

    public struct EventDescription
    {
        public IntPtr handle;

        public void getLength(ref int length)
        {
            length = (((string, int))GCHandle.FromIntPtr(handle).Target).Item2;
        }

        public void getPath(out string path)
        {
            path = (((string, int))GCHandle.FromIntPtr(handle).Target).Item1;
        }
    }
}
