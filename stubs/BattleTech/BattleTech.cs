// Stand-in for the BattleTech game's classes that the mod calls; not the game itself.
using System.Collections.Generic;

namespace BattleTech
{
    public class SimGameEventResult
    {
    }

    public class BackgroundDef
    {
        public SimGameEventResult Results = new SimGameEventResult();
    }

    public class Pilot
    {
        public string ID;
        public bool IsPlayerCharacter;
    }

    public class SimGameState
    {
        public static List<SimGameEventResult> AppliedResults = new List<SimGameEventResult>();

        public List<Pilot> PilotRoster = new List<Pilot>();

        public void DismissPilot(Pilot pilot)
        {
            PilotRoster.Remove(pilot);
        }

        public void DismissPilot(string pilotID)
        {
            DismissPilot(PilotRoster.Find(pilot => pilot.ID == pilotID));
        }

        public static void ApplySimGameEventResult(List<SimGameEventResult> results)
        {
            AppliedResults.AddRange(results);
        }
    }
}

namespace BattleTech.UI
{
    public class SGCharacterCreationCareerBackgroundSelectionPanel
    {
        public List<BackgroundDef> playerBackground { get; set; }

        public void Done()
        {
        }
    }
}
