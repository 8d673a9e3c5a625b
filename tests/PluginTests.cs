/*
 * Runs plugin startup against the real LookingGlass assembly and reads a Lantern description. The
 * assembly is loaded first, then the non-public Awake is invoked by reflection to install the
 * patches, and only then are item definitions registered.
 */
using System.Reflection;
using LookingGlass.ItemStatsNameSpace;
using Xunit;

namespace LookingGlassTooltipCN.Tests
{
    public class PluginTests
    {
        [Fact]
        public void AwakePatchesTheModSoItsTooltipsReadInChinese()
        {
            using (var log = new ConsoleLog())
            {
                Assembly.Load("LookingGlass");
                typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);
                ItemDefinitions.RegisterAll();

                // Radius and Healing come out in Chinese, while Glow Colour stays in English
                // because it has no translation.
                Assert.Equal("\n拥有此道具后，你将获得：\n半径：8\n治疗：5\nGlow Colour: 1"
                    + "\n再叠加一层后，你将获得：\n半径：12\n治疗：7.5\nGlow Colour: 2",
                    ItemStats.GetItemDescription("Lantern", 1));
                Assert.Contains("Loaded. 215 translations, 2 methods patched.", log.Text);
                Assert.Contains("transpiler replaced 4 ldstr", log.Text);
                Assert.Contains("transpiler replaced 2 ldstr", log.Text);
            }
        }
    }
}
