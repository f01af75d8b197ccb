/*
 * Registers a BepInEx plugin for valheim.exe that, on load, applies every Harmony patch declared
 * in this assembly.
 */
using BepInEx;
using HarmonyLib;

namespace DropJustEnough
{
    [BepInPlugin("io.jalrivel.plugins.dropjustenough", "DropJustEnough", "1.0.0.0")]
    [BepInProcess("valheim.exe")]
    public class DropJustEnoughPlugin : BaseUnityPlugin
    {
        private void Awake()
        {
            var harmony = new Harmony("io.jalrivel.plugins.dropjustenough");
            harmony.PatchAll();
        }
    }
}
