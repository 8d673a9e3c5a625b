/*
 * Rewrites string constants inside two LookingGlass methods. PatchAll finds each [HarmonyPatch]
 * class, which resolves its target by name in TargetMethod and passes that method's IL to its
 * Transpiler. Both Transpilers use the shared Patcher.Transpile, which replaces any ldstr literal
 * that is a key in Translations.Map with its mapped value.
 */
using System.Collections.Generic;
using System.Reflection.Emit;
using HarmonyLib;

namespace LookingGlassTooltipCN
{
    internal static class Patcher
    {
        internal static IEnumerable<CodeInstruction> Transpile(IEnumerable<CodeInstruction> instructions)
        {
            int hits = 0;
            // The iterator is lazy, yielding instructions one at a time as Harmony enumerates
            // them, so the hit count is logged only after the caller has consumed the whole
            // sequence.
            foreach (var ins in instructions)
            {
                if (ins.opcode == OpCodes.Ldstr && ins.operand != null)
                {
                    var s = ins.operand as string;
                    if (s != null && Translations.Map.ContainsKey(s))
                    {
                        // The instruction is changed in place and still yielded, so the
                        // instruction count and labels stay the same.
                        ins.operand = Translations.Map[s];
                        hits++;
                    }
                }
                yield return ins;
            }
            if (hits > 0)
                Plugin.Log("transpiler replaced " + hits + " ldstr");
        }
    }

    [HarmonyPatch]
    internal static class PatchRegisterAll
    {
        static System.Reflection.MethodBase TargetMethod()
        {
            return AccessTools.Method("LookingGlass.ItemStatsNameSpace.ItemDefinitions:RegisterAll");
        }

        static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> ins)
        {
            return Patcher.Transpile(ins);
        }
    }

    [HarmonyPatch]
    internal static class PatchGetItemDescription
    {
        static System.Reflection.MethodBase TargetMethod()
        {
            return AccessTools.Method("LookingGlass.ItemStatsNameSpace.ItemStats:GetItemDescription");
        }

        static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> ins)
        {
            return Patcher.Transpile(ins);
        }
    }
}
