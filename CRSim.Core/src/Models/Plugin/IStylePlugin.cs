namespace CRSim.Core.Models.Plugin;

/// <summary>The style contract: the class of a style plugin that creates its screen.</summary>
public interface IStylePlugin
{
    /// <summary>Creates the screen (a XAML UIElement) that shows the session.</summary>
    object CreateScreen(SimulationSession session);
}
