/*
 * A ticket check naming its waiting area; it displays as its name.
 */
namespace CRSim.Core.Models;

public class TicketCheck
{
    public string Name { get; set; } = "";
    public string WaitingAreaName { get; set; } = "";

    public override string ToString() => Name;
}
