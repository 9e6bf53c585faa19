// A plain stand-in for the MelonLoader mod loader, which the NuGet registry here does not serve.
// The loader creates the mod's class and calls it when the game starts and quits.
namespace MelonLoader;

public abstract class MelonMod
{
    public virtual void OnInitializeMelon() { }

    public virtual void OnDeinitializeMelon() { }
}
