// Stands in for the mod loader: its log, its folders and its config files of `id = value` lines in the game's UserData folder.
using RedLoader.Utils;

namespace RedLoader
{
    public static class RLog
    {
        public static void Msg(string message) => Console.WriteLine(message);
    }

    public static class ConfigSystem
    {
        public static ConfigCategory CreateFileCategory(string id, string displayName, string fileName) =>
            new ConfigCategory { FilePath = Path.Combine(LoaderEnvironment.GameRootDirectory, "UserData", fileName) };
    }

    public class ConfigCategory
    {
        public string FilePath;

        public ConfigEntry<T> CreateEntry<T>(string id, T defaultValue, string displayName)
        {
            string prefix = id + " = ";
            string line = File.Exists(FilePath) ? File.ReadLines(FilePath).FirstOrDefault(l => l.StartsWith(prefix)) : null;
            if (line == null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.AppendAllText(FilePath, $"{prefix}{defaultValue}\n");
            }
            T value = line == null ? defaultValue : (T)Convert.ChangeType(line[prefix.Length..], typeof(T));
            return new ConfigEntry<T> { DisplayName = displayName, Value = value };
        }
    }

    public class ConfigEntry<T>
    {
        private T _value;

        public string DisplayName;

        public ValueChangedEvent<T> OnValueChanged { get; } = new();

        public T Value
        {
            get => _value;
            set
            {
                T oldValue = _value;
                _value = value;
                foreach (Action<T, T> handler in OnValueChanged)
                {
                    handler(oldValue, value);
                }
            }
        }

        public override string ToString() => $"{DisplayName}: {Value}";
    }

    public class ValueChangedEvent<T> : List<Action<T, T>>
    {
        public void Subscribe(Action<T, T> handler) => Add(handler);
    }
}

namespace RedLoader.Utils
{
    public static class LoaderEnvironment
    {
        public static string GameRootDirectory { get; set; } = Directory.GetCurrentDirectory();

        public static string ModsDirectory => Path.Combine(GameRootDirectory, "Mods");
    }
}
