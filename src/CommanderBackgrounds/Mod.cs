/*
 * Applies Harmony patches to the game at load, after reading JSON settings. Once career
 * backgrounds are chosen, the results of every selected background are applied to the sim game.
 * Calling DismissPilot with "*" dismisses every pilot except the player character.
 */
using BattleTech;
using BattleTech.UI;
using HarmonyLib;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CommanderBackgrounds
{
    public static class Mod
    {
        internal static Settings modSettings;

        public static void Init(string modDir, string settings)
        {
            try
            {
                // If the JSON fails to parse, the catch below falls back to an empty Settings.
                modSettings = JsonConvert.DeserializeObject<Mod.Settings>(settings);
            }
            catch (System.Exception)
            {
                modSettings = new Settings();
            }

            var harmony = new Harmony("us.fendano.CommanderBackgrounds");
            // Registers every HarmonyPatch class in this assembly.
            harmony.PatchAll(Assembly.GetExecutingAssembly());
        }


        public class Settings
        {
            public Settings()
            {
            }
        }

        [HarmonyPatch(typeof(SGCharacterCreationCareerBackgroundSelectionPanel))]
        [HarmonyPatch("Done")]
        public static class SGCharacterCreationCareerBackgroundSelectionPanel_Done_Patch
        {
            /// <summary>
            /// This prefix is ordered before the named patch, and the raised priority runs it ahead
            /// of default-priority prefixes.
            /// </summary>
            [HarmonyBefore("de.caldanix.InnerSphereMap")]
            [HarmonyPriority(1000)]
            public static void Prefix(SGCharacterCreationCareerBackgroundSelectionPanel __instance)
            {
                Traverse traverse = Traverse.Create(__instance);

                List<SimGameEventResult> results = new List<SimGameEventResult>();

                // The property is read by reflection through Traverse.
                List<BackgroundDef> playerBackgrounds = traverse.Property("playerBackground").GetValue<List<BackgroundDef>>();

                foreach (BackgroundDef background in playerBackgrounds)
                {
                    results.Add(background.Results);
                }

                // All results are applied in one call.
                SimGameState.ApplySimGameEventResult(results);
            }
        }

        [HarmonyPatch(typeof(SimGameState))]
        [HarmonyPatch("DismissPilot", new[] { typeof(string) })]
        public static class SimGameState_DismissPilot_Patch
        {
            public static bool Prefix(string pilotID, SimGameState __instance)
            {
                if (pilotID == "*")
                {
                    // ToList iterates a copy, so dismissing pilots does not change the collection
                    // being looped over.
                    foreach (Pilot pilot in __instance.PilotRoster.ToList())
                    {
                        if (!pilot.IsPlayerCharacter)
                        {
                            __instance.DismissPilot(pilot);
                        }
                    }
                    // Returning false skips the original method. Any other ID returns true, so the
                    // original runs.
                    return false;
                }
                return true;

            }
        }
    }
}
