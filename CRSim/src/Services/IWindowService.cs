using CRSim.Core.Models;
using CRSim.Core.Models.Plugin;

namespace CRSim.Services;

public interface IWindowService
{
    /// <summary>Shows the screen that the style creates for the session in a new window.</summary>
    void ShowScreen(IStylePlugin style, SimulationSession session);
}
