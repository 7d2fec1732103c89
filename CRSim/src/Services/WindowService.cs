/*
 * Opens a style's screen in a new window titled with the station's name; CreateScreen must return
 * a UIElement.
 */
using CRSim.Core.Models;
using CRSim.Core.Models.Plugin;
using Microsoft.UI.Xaml;

namespace CRSim.Services;

public class WindowService : IWindowService
{
    public void ShowScreen(IStylePlugin style, SimulationSession session) =>
        new Window { Content = (UIElement)style.CreateScreen(session), Title = session.Station?.Name }.Activate();
}
