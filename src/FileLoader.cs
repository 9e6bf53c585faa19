using MelonLoader.Utils;

namespace PvZ_Fusion_Translator;

class FileLoader
{
    public enum AssetType
    {
        Dumps
    }

    /// <summary>
    /// The folder of an asset type inside the mod's own folder in the Mods folder, the folder below
    /// which every key of the checksum table starts.
    /// </summary>
    public static string GetAssetDir(AssetType type)
    {
        return Path.Combine(MelonEnvironment.ModsDirectory, "PvZ_Fusion_Translator", type.ToString());
    }
}
