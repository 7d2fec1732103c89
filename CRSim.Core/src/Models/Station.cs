/*
 * A station with its waiting area names, ticket checks, platforms and train stops, all kept
 * together.
 */
namespace CRSim.Core.Models;

public class Station
{
    public string Name { get; set; } = "";
    public List<string> WaitingAreaNames { get; set; } = [];
    public List<TicketCheck> TicketChecks { get; set; } = [];
    public List<Platform> Platforms { get; set; } = [];
    public List<TrainStop> TrainStops { get; set; } = [];
}
