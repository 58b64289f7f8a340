// Stands in for the game and the engine: the player, the radio item, Unity's components, the interop's list and SUI's settings page, which prints each config entry.
using RedLoader;

namespace TheForest.Utils
{
    public static class LocalPlayer
    {
        public static bool IsInWorld { get; set; }
    }
}

namespace Sons.Items
{
    public class RadioPlayer : UnityEngine.Component
    {
        public TrackList _trackList = new();
    }

    public class TrackList
    {
        public Il2CppSystem.Collections.Generic.List<string> _songEvents = new();

        public Il2CppSystem.Collections.Generic.List<float> _songLengths = new();
    }
}

namespace UnityEngine
{
    public class Component
    {
        public List<Component> Components = new();

        /// <summary>
        /// Components here is a plain list that the caller fills by hand, and GetComponent searches
        /// only that list; in Unity, GetComponent instead looks up the components attached to the
        /// component's GameObject.
        /// </summary>
        public T GetComponent<T>() where T : Component => Components.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component
    {
    }
}

namespace Il2CppSystem.Collections.Generic
{
    public class List<T> : System.Collections.Generic.List<T>
    {
    }
}

namespace SUI
{
    public static class SettingsRegistry
    {
        public static void CreateSettings(SonsSdk.SonsMod mod, object settingsObject, Type configType)
        {
            foreach (var property in configType.GetProperties())
            {
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(ConfigEntry<>))
                {
                    Console.WriteLine($"Setting {property.GetValue(null)}");
                }
            }
        }
    }
}
