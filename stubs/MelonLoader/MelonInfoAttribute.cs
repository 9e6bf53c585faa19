// A plain stand-in for the MelonLoader mod loader, which the NuGet registry here does not serve.
// It keeps only the type, by which a loader finds the mod's class.
namespace MelonLoader;

[AttributeUsage(AttributeTargets.Assembly)]
public class MelonInfoAttribute : Attribute
{
    public Type SystemType { get; }

    public MelonInfoAttribute(Type type, string name, string version, string author)
    {
        SystemType = type;
    }
}
