/*
 * Checks the string-literal transpiler on hand-built instruction lists. It must rewrite only ldstr
 * operands that exactly match a translation key, and return the same instructions in the same
 * order. It writes one summary log line, and only after the caller has drained the returned
 * sequence.
 */
using System.Linq;
using System.Reflection.Emit;
using BepInEx.Logging;
using HarmonyLib;
using Xunit;

namespace LookingGlassTooltipCN.Tests
{
    public class PatcherTests
    {
        [Fact]
        public void OnlyWholeKeyLiteralsAreReplacedInPlace()
        {
            // Only the exact key changes; a different-case copy, a longer string containing the
            // key and a non-ldstr carrying the key text all stay as they were.
            var key = new CodeInstruction(OpCodes.Ldstr, "Damage: ");
            var wrongCase = new CodeInstruction(OpCodes.Ldstr, "damage: ");
            var containsKey = new CodeInstruction(OpCodes.Ldstr, "Bonus Damage: 5");
            var notLdstr = new CodeInstruction(OpCodes.Call, "Damage: ");

            var result = Patcher.Transpile(new[] { key, wrongCase, containsKey, notLdstr }).ToList();

            Assert.Equal(new[] { key, wrongCase, containsKey, notLdstr }, result);
            Assert.Equal("伤害：", key.operand);
            Assert.Equal("damage: ", wrongCase.operand);
            Assert.Equal("Bonus Damage: 5", containsKey.operand);
            Assert.Equal("Damage: ", notLdstr.operand);
        }

        [Fact]
        public void LogsOnceAfterDrainingAndNothingWithoutHits()
        {
            using (var log = new ConsoleLog())
            {
                // The summary goes through Plugin.LoggerRef, so naming this source test gives the
                // [Info : test] prefix checked below.
                Plugin.LoggerRef = new ManualLogSource("test");
                var sequence = Patcher.Transpile(new[]
                {
                    new CodeInstruction(OpCodes.Ldstr, "Radius: "),
                    new CodeInstruction(OpCodes.Ldstr, "Healing: "),
                });

                using (var e = sequence.GetEnumerator())
                {
                    // Nothing may be logged while items are still being pulled; the count of 2
                    // appears only when enumeration ends.
                    while (e.MoveNext())
                        Assert.Equal("", log.Text);
                }
                Assert.Equal("[Info : test] transpiler replaced 2 ldstr\n", log.Text.Replace("\r\n", "\n"));

                // Glow Colour: has no translation, so zero hits must add no second line.
                Patcher.Transpile(new[] { new CodeInstruction(OpCodes.Ldstr, "Glow Colour: ") }).ToList();
                Assert.Equal("[Info : test] transpiler replaced 2 ldstr\n", log.Text.Replace("\r\n", "\n"));
            }
        }
    }
}
