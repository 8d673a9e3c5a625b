// Stand-in for the LookingGlass mod (not served here), written from the plug-in's callers: the two
// methods that it patches by name, with stat labels as whole string literals, most of them keys of
// Translations.Map and one that the map does not list.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace LookingGlass.ItemStatsNameSpace
{
    public static class ItemDefinitions
    {
        /// <summary>
        /// Stat lines by item: a label, the value with one stack, and what each further stack adds.
        /// </summary>
        public static readonly Dictionary<string, List<(string Label, float First, float PerStack)>> allItemDefinitions =
            new Dictionary<string, List<(string Label, float First, float PerStack)>>();

        /// <summary>
        /// Registers the stat lines of every item; calling it again registers the same lines anew.
        /// </summary>
        public static void RegisterAll()
        {
            allItemDefinitions["Whetstone"] = new List<(string Label, float First, float PerStack)>
            {
                ("Damage: ", 10f, 10f),
                ("Proc Coefficient: ", 1f, 0f),
            };
            allItemDefinitions["Lantern"] = new List<(string Label, float First, float PerStack)>
            {
                ("Radius: ", 8f, 4f),
                ("Healing: ", 5f, 2.5f),
                ("Glow Colour: ", 1f, 1f),
            };
        }
    }

    public static class ItemStats
    {
        /// <summary>
        /// The stat text of an item at a stack count, then at one stack more. An item with no
        /// registered stats gets the two headers and no stat lines.
        /// </summary>
        public static string GetItemDescription(string item, int count)
        {
            var text = new StringBuilder();
            text.Append("\nWith this item, you will have:");
            AppendStats(text, item, count);
            text.Append("\nWith another stack, you will have:");
            AppendStats(text, item, count + 1);
            return text.ToString();
        }

        static void AppendStats(StringBuilder text, string item, int count)
        {
            if (!ItemDefinitions.allItemDefinitions.TryGetValue(item, out var lines))
                return;
            foreach (var line in lines)
            {
                var value = line.First + line.PerStack * (count - 1);
                text.Append('\n').Append(line.Label).Append(value.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}
