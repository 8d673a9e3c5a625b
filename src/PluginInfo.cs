/*
 * Constants for the BepInPlugin attribute; GUID also names the Harmony instance in Plugin.Awake.
 */
namespace LookingGlassTooltipCN
{
    internal static class PluginInfo
    {
        public const string GUID = "valtevia.lookingglass.tooltipchinese";
        public const string NAME = "LookingGlass Tooltip Chinese";
        public const string VERSION = "1.0.0";
    }
}
