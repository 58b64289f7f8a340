/*
 * Sets up the mod's settings. Init creates a category saved to customRadio.cfg and adds one
 * boolean entry, defaulting to true, that controls whether the custom radio is used. Both
 * properties stay null until Init runs.
 */
using RedLoader;

namespace CustomRadio;

public class Config
{
    public static ConfigCategory customRadio { get; private set; } 

    public static ConfigEntry<bool> enableCustomRadio {  get; private set; }

    public static void Init()
    {
        customRadio = ConfigSystem.CreateFileCategory("customRadio", "CustomRadio", "customRadio.cfg");

        enableCustomRadio = customRadio.CreateEntry("enableCustomRadio", true, "ENABLE CUSTOM RADIO (RESTART NEEDED)");
    }
}
