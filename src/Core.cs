using MelonLoader;
using PvZ_Fusion_Translator.AssetStore;

[assembly: MelonInfo(typeof(PvZ_Fusion_Translator.Core), "PvZ_Fusion_Translator", "1.0.0", "unknown")]

namespace PvZ_Fusion_Translator;

public class Core : MelonMod
{
    public override void OnInitializeMelon()
    {
        CheckSumStore.SaveCheckSum();
    }

    /// <summary>
    /// Runs when the game quits, so an MD5.json saved at the start, or edited by hand while the
    /// game runs, comes out as initializer lines in MD5Convert.txt.
    /// </summary>
    public override void OnDeinitializeMelon()
    {
        CheckSumStore.ConvertMD5Json();
    }
}
