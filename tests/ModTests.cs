/*
 * Checks, with the mod loaded, that background results are applied in panel order and that
 * dismissing "*" keeps only the player character.
 */
using BattleTech;
using BattleTech.UI;
using CommanderBackgrounds;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class ModTests
{
    static ModTests()
    {
        // Runs once before any test, with settings text that is not JSON.
        Mod.Init(".", "not json");
    }

    [Fact]
    public void DoneAppliesEachBackgroundsResultsInOrder()
    {
        var backgrounds = new List<BackgroundDef> { new BackgroundDef(), new BackgroundDef() };
        // The list is static, so earlier results are cleared first.
        SimGameState.AppliedResults.Clear();
        new SGCharacterCreationCareerBackgroundSelectionPanel { playerBackground = backgrounds }.Done();
        Assert.Equal(backgrounds.Select(background => background.Results), SimGameState.AppliedResults);
    }

    [Fact]
    public void DismissPilotTakesOnePilotByIdAndEveryoneButThePlayerByStar()
    {
        var commander = new Pilot { ID = "commander", IsPlayerCharacter = true };
        var game = new SimGameState { PilotRoster = { commander, new Pilot { ID = "Medusa" }, new Pilot { ID = "Dekker" } } };
        game.DismissPilot("Medusa");
        Assert.Equal(new[] { "commander", "Dekker" }, game.PilotRoster.Select(pilot => pilot.ID));
        // No pilot has ID "*", so the stub alone would change nothing here.
        game.DismissPilot("*");
        Assert.Equal(new[] { commander }, game.PilotRoster);
    }
}
