using System;
using System.Reflection;
using LookingGlass.ItemStatsNameSpace;
using LookingGlassTooltipCN;

namespace Example
{
    /// <summary>
    /// Does the loader's and the game's part: loads the mod the plug-in depends on, creates the
    /// plug-in and calls Awake as Unity does, then registers the items and prints the description
    /// of each ITEM COUNT pair named on the command line.
    /// </summary>
    internal static class Program
    {
        static void Main(string[] args)
        {
            Assembly.Load("LookingGlass");
            var plugin = new Plugin();
            typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);

            ItemDefinitions.RegisterAll();
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                Console.WriteLine(args[i] + " x" + args[i + 1] + ":" + ItemStats.GetItemDescription(args[i], int.Parse(args[i + 1])));
            }
        }
    }
}
