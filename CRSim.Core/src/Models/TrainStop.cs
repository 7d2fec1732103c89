namespace CRSim.Core.Models;

public class TrainStop
{
    public string Number { get; set; } = "";
    public int Length { get; set; }
    /// <summary>Null for a train that starts here.</summary>
    public TimeSpan? ArrivalTime { get; set; }
    /// <summary>Null for a train that ends here.</summary>
    public TimeSpan? DepartureTime { get; set; }
    public string? WaitingArea { get; set; }
    public List<string> TicketChecks { get; set; } = [];
    public string? Platform { get; set; }
    public string? Landmark { get; set; }
    public string? Origin { get; set; }
    public string? Terminal { get; set; }
}
