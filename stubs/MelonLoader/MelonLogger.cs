// A plain stand-in for the MelonLoader mod loader, which the NuGet registry here does not serve.
// It holds only what the mod calls.
namespace MelonLoader;

public class MelonLogger
{
    public static void Msg(string txt)
    {
        Console.WriteLine(txt);
    }
}
