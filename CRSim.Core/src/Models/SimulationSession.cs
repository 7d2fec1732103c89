namespace CRSim.Core.Models;

/// <summary>What a style's screen shows: the choices made on the simulator page.</summary>
public class SimulationSession
{
    public Station? Station { get; set; }
    public Platform? Platform { get; set; }
    public TicketCheck? TicketCheck { get; set; }
    public int? Location { get; set; }
    /// <summary>Null leaves the style's own sample video.</summary>
    public string? Video { get; set; }
    /// <summary>Empty leaves the style's own sample text.</summary>
    public List<string> TextLines { get; set; } = [];
    public DateTime Time { get; set; }
}
