/*
 * Plugin entry point: Awake stores the logger for static use by Log, then applies every
 * [HarmonyPatch] class in this assembly, logging any patch exception instead of rethrowing it.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;

namespace LookingGlassTooltipCN
{
    [BepInPlugin(PluginInfo.GUID, PluginInfo.NAME, PluginInfo.VERSION)]
    [BepInDependency("droppod.lookingglass")]
    public class Plugin : BaseUnityPlugin
    {
        internal static ManualLogSource LoggerRef;

        void Awake()
        {
            // This is set before patching so that the transpiler's Log calls, which run during
            // PatchAll, reach a logger; until it is set, Log drops messages.
            LoggerRef = Logger;
            try
            {
                var harmony = new Harmony(PluginInfo.GUID);
                harmony.PatchAll();
                Logger.LogInfo("Loaded. " + Translations.Map.Count + " translations, 2 methods patched.");
            }
            catch (System.Exception ex)
            {
                Logger.LogError("Patch failed: " + ex);
            }
        }

        internal static void Log(string msg)
        {
            if (LoggerRef != null) LoggerRef.LogInfo(msg);
        }
    }
}
