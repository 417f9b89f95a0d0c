// Does ModTek's part (loads the mod) and the game's (finishes career backgrounds, dismisses pilot "*").
#:project ../src/CommanderBackgrounds
#:property PublishAot=false
using BattleTech;
using BattleTech.UI;

// Loads the mod with empty JSON settings, then calls stubbed game methods and prints their
// effects, which come from the mod's patches.
CommanderBackgrounds.Mod.Init("src/CommanderBackgrounds", "{}");
Console.WriteLine($"{HarmonyLib.Harmony.GetAllPatchedMethods().Count()} methods patched");
var panel = new SGCharacterCreationCareerBackgroundSelectionPanel { playerBackground = [new BackgroundDef(), new BackgroundDef()] };
// The stub's Done is empty, so results applied here come from a patch.
panel.Done();
Console.WriteLine($"{SimGameState.AppliedResults.Count} results applied");
var game = new SimGameState();
game.PilotRoster.Add(new Pilot { ID = "commander", IsPlayerCharacter = true });
// Command-line arguments become extra pilot IDs.
game.PilotRoster.AddRange(args.Select(id => new Pilot { ID = id }));
game.DismissPilot("*");
Console.WriteLine("Roster: " + string.Join(", ", game.PilotRoster.Select(pilot => pilot.ID)));
