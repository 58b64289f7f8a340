/*
 * Each test runs the mod through Game.Start on a new temporary game folder. Start first writes an
 * optional text bank under Mods/CustomRadio/bank and an optional config file under UserData. The
 * test then checks the captured console output, the stored config file and the held radio's track
 * list.
 */
using CustomRadio;
using FMOD;
using FMOD.Studio;
using RedLoader.Utils;
using Sons.Items;
using TheForest.Utils;
using Xunit;

namespace Tests;

// One class, so that the tests, which share the mod's static state, run one after another.
public class ModTests
{
    /// <summary>
    /// Bank lengths are in milliseconds, and the radio gets them as seconds: 215000 becomes 215 and
    /// 187500 becomes 187.5.
    /// </summary>
    private const string TwoEvents = "event:/CustomRadio/First Song 215000\nevent:/CustomRadio/Second Song 187500";
    private readonly StringWriter output = new();
    /// <summary>
    /// xUnit makes a new class instance for each test, so each test gets its own folder, and no
    /// bank or config file is carried over from another test.
    /// </summary>
    private readonly string game = Directory.CreateTempSubdirectory().FullName;

    // Starts the mod as the loader does, on a new game folder with the given bank and config file.
    private RadioPlayer Start(string bank, string config = null)
    {
        if (bank != null)
        {
            Directory.CreateDirectory(game + "/Mods/CustomRadio/bank");
            File.WriteAllText(game + "/Mods/CustomRadio/bank/master.bank", bank);
        }
        if (config != null)
        {
            Directory.CreateDirectory(game + "/UserData");
            File.WriteAllText(game + "/UserData/customRadio.cfg", config);
        }
        LoaderEnvironment.GameRootDirectory = game;
        // These flags are static, so they are cleared before each run; otherwise a value set by an
        // earlier test would carry into this one.
        Main.bankFound = false;
        Main.settingsSubscribed = false;
        Radio.isClear = false;
        // Console output is redirected to this instance's writer before the mod starts, so the
        // assertions see only this run's messages.
        Console.SetOut(output);
        return Game.Start();
    }

    [Fact]
    public void SettingsAreStoredAndShown()
    {
        Start(null);
        // With no config file, CreateEntry appends the default value, and bool prints it as
        // "True".
        Assert.Equal("enableCustomRadio = True\n", File.ReadAllText(game + "/UserData/customRadio.cfg"));
        Assert.Contains("ENABLE CUSTOM RADIO (RESTART NEEDED): True", output.ToString());
    }

    [Fact]
    public void BankEventsAreListed()
    {
        Start(TwoEvents);
        Assert.Contains("Path: event:/CustomRadio/First Song Length: 215000\n"
            + "Found event -> Path: event:/CustomRadio/Second Song Length: 187500\n", output.ToString());
    }

    [Theory]
    [InlineData(null, null, 2)]
    [InlineData(TwoEvents, "enableCustomRadio = false", 1)]
    public void RadioKeepsGameTracksWithoutBankOrSwitchedOff(string bank, string config, int bankNotFoundLines)
    {
        RadioPlayer radio = Start(bank, config);
        Assert.Equal(new[] { "event:/Radio/Game Track 1", "event:/Radio/Game Track 2" }, radio._trackList._songEvents);
        // Splitting on the message gives one more part than there are matches: with no bank, two
        // messages give three parts, and 3 - 1 = 2.
        Assert.Equal(bankNotFoundLines, output.ToString().Split("Bank not found...").Length - 1);
    }

    [Fact]
    public void TrackListIsReplacedByBankEvents()
    {
        RadioPlayer radio = Start(TwoEvents);
        Assert.Equal(new[] { "event:/CustomRadio/First Song", "event:/CustomRadio/Second Song" }, radio._trackList._songEvents);
        Assert.Equal(new[] { 215f, 187.5f }, radio._trackList._songLengths);
    }

    [Fact]
    public void EmptyBankLeavesRadioWithNoTracks()
    {
        RadioPlayer radio = Start("");
        Assert.DoesNotContain("Found event", output.ToString());
        Assert.Empty(radio._trackList._songEvents);
        Assert.Empty(radio._trackList._songLengths);
    }

    [Fact]
    public void SettingChangeAsksForRestartOnceAndOnlyInWorld()
    {
        Start(null);
        Config.enableCustomRadio.Value = false;
        LocalPlayer.IsInWorld = false;
        Config.enableCustomRadio.Value = true;
        // The first change happens in the world, because GameStart set IsInWorld. The second comes
        // after leaving the world, so only one restart line is expected.
        Assert.Single(output.ToString().Split('\n'), line => line.Contains("You need to restart your world!"));
    }

    [Fact]
    public void EventListOfNullBankFails()
    {
        // A default Bank has a zero handle, and it must give a result other than OK and a null
        // array.
        Assert.NotEqual(RESULT.OK, autoLoader.getEventList(new Bank(), out EventDescription[] array));
        Assert.Null(array);
    }
}
