// Stands in for MelonLoader: finds the class that the mod assembly's MelonInfo attribute names,
// creates it and calls it as the loader does when the game starts and quits.
using System.Reflection;
using MelonLoader;

var info = Assembly.Load("PvZ_Fusion_Translator").GetCustomAttribute<MelonInfoAttribute>()!;
var mod = (MelonMod)Activator.CreateInstance(info.SystemType)!;
mod.OnInitializeMelon();
mod.OnDeinitializeMelon();
