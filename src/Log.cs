/*
 * Passes each debug message unchanged to MelonLogger.Msg, the loader's console log.
 */
using MelonLoader;

namespace PvZ_Fusion_Translator;

class Log
{
    public static void LogDebug(string message)
    {
        MelonLogger.Msg(message);
    }
}
