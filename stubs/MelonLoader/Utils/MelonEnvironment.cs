// A plain stand-in for the MelonLoader mod loader, which the NuGet registry here does not serve.
// The running program's own folder stands for the game's folder.
namespace MelonLoader.Utils;

public class MelonEnvironment
{
    public static string ModsDirectory => Path.Combine(AppContext.BaseDirectory, "Mods");
}
