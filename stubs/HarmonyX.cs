// Stand-in for the one overload of BepInEx's Harmony fork (HarmonyX) that the plug-in calls and that
// Lib.Harmony lacks: it hands on to Lib.Harmony, which patches for real.
using System;

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
    }
}
