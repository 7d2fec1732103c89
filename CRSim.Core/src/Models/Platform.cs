/*
 * A station platform with a length; it displays as its name.
 */
namespace CRSim.Core.Models;

public class Platform
{
    public string Name { get; set; } = "";
    public int Length { get; set; }

    public override string ToString() => Name;
}
