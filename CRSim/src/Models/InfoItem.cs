namespace CRSim.Models;

/// <summary>One figure of the selected station, shown above its editor.</summary>
public record InfoItem(string IconGlyph, string Title, string Detail);
