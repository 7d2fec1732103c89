namespace CRSim.Core.Models;

/// <summary>A screen style and the inputs it takes.</summary>
public class StyleInfo
{
    public string Type { get; set; } = "";
    public bool StationNeeded { get; set; }
    public bool PlatformNeeded { get; set; }
    public bool TicketCheckNeeded { get; set; }
    public bool LocationNeeded { get; set; }
    public bool VideoNeeded { get; set; }
    public bool TextNeeded { get; set; }
}
