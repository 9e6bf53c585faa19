/*
 * Checks the checksum store through the files it writes under the test run's Mods folder. Saving
 * dumps the whole table as MD5.json into Dumps, converting reads that JSON and writes one
 * initializer line per pair to MD5Convert.txt, and IsModified compares a file under the mod folder
 * with the table. The last test drives both steps through the class that the assembly's MelonInfo
 * attribute names, as the loader would.
 */
using System.Reflection;
using MelonLoader;
using PvZ_Fusion_Translator.AssetStore;
using Xunit;

namespace PvZ_Fusion_Translator.Tests;

// The tests share the Dumps folder in the test run's own Mods folder, so they stay in one class,
// whose tests xunit runs one at a time.
public class CheckSumStoreTests
{
    /// <summary>
    /// Matches the path FileLoader.GetAssetDir builds, because MelonEnvironment puts Mods under the
    /// running program's folder.
    /// </summary>
    static readonly string ModFolder = Path.Combine(AppContext.BaseDirectory, "Mods", "PvZ_Fusion_Translator");
    static readonly string Dumps = Path.Combine(ModFolder, "Dumps");

    [Fact]
    public void SaveCheckSumWritesTheWholeTableIntoANewDumpsFolder()
    {
        // Removing Dumps first means SaveCheckSum must create the folder itself.
        if (Directory.Exists(Dumps))
            Directory.Delete(Dumps, true);

        CheckSumStore.SaveCheckSum();

        string json = File.ReadAllText(Path.Combine(Dumps, "MD5.json"));
        var saved = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(json)!;
        // The table holds 688 entries, and its keys use backslash separators with no file
        // extension.
        Assert.Equal(688, saved.Count);
        Assert.Equal("bffGVtPUS70M8mNXyKDE9aU+XqGMLITegGGOaPMVL84=", saved[@"Localization\English\Textures\Menu\thanks"]);
        // The raw text keeps the non-ASCII key as written, with each backslash doubled as JSON
        // requires.
        Assert.Contains(@"""Localization\\English\\Textures\\Logo\\标题合集""", json);
    }

    [Fact]
    public void ConvertMD5JsonWritesOneInitializerLineAPairInOrder()
    {
        Directory.CreateDirectory(Dumps);
        string md5 = Path.Combine(Dumps, "MD5.json");
        File.Delete(md5);
        // With no MD5.json present, the conversion throws FileNotFoundException.
        Assert.Throws<FileNotFoundException>(CheckSumStore.ConvertMD5Json);

        File.WriteAllText(md5, """
            {
              "Localization\\Korean\\Strings\\b": "bbbb",
              "[Custom Textures]\\a": "aaaa"
            }
            """);
        CheckSumStore.ConvertMD5Json();

        // The lines follow the JSON's order, not sorted order, and each backslash stays doubled
        // inside the quoted key.
        Assert.Equal(new[]
        {
            """{ "Localization\\Korean\\Strings\\b" , "bbbb" },""",
            """{ "[Custom Textures]\\a" , "aaaa" },""",
        }, File.ReadAllLines(Path.Combine(Dumps, "MD5Convert.txt")));
    }

    [Fact]
    public void IsModifiedFindsShippedKeysUnderTheModFolder()
    {
        string menu = Path.Combine(ModFolder, "Localization", "English", "Textures", "Menu");
        Directory.CreateDirectory(menu);

        string added = Path.Combine(menu, "added.png");
        File.WriteAllText(added, "a file the mod never shipped");
        // A key the table lacks counts as modified even though the file is new.
        Assert.True(CheckSumStore.IsModified(added));

        string thanks = Path.Combine(menu, "thanks.png");
        File.WriteAllText(thanks, "other bytes than the shipped image");
        Assert.True(CheckSumStore.IsModified(thanks));

        // Only a key found in the table leads to reading the file.
        File.Delete(thanks);
        Assert.Throws<FileNotFoundException>(() => CheckSumStore.IsModified(thanks));
    }

    [Fact]
    public void TheModNamedByMelonInfoDumpsAndConvertsTheTableFromStartToQuit()
    {
        // Finds the mod class the way example/Program.cs does, through the MelonInfo attribute on
        // the assembly holding CheckSumStore.
        var info = typeof(CheckSumStore).Assembly.GetCustomAttribute<MelonInfoAttribute>()!;
        var mod = (MelonMod)Activator.CreateInstance(info.SystemType)!;
        if (Directory.Exists(Dumps))
            Directory.Delete(Dumps, true);

        mod.OnInitializeMelon();
        mod.OnDeinitializeMelon();

        string json = File.ReadAllText(Path.Combine(Dumps, "MD5.json"));
        Assert.Equal(688, System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(json)!.Count);
        string[] lines = File.ReadAllLines(Path.Combine(Dumps, "MD5Convert.txt"));
        Assert.Equal(688, lines.Length);
        // Conversion keeps the JSON's order, so this line is the first pair SaveCheckSum wrote.
        Assert.Equal("""{ "[Custom Textures]\\Almanac_GroundDay" , "ruvrVDVaICj+5PzN5FIcLTma+GtTb2AuKkHA42jTVBw=" },""", lines[0]);
    }
}
