/*
 * Dialog page that offers the given waiting area names and holds the chosen area and the ticket
 * check's name.
 */
using Microsoft.UI.Xaml.Controls;

namespace CRSim.Views;

public sealed partial class TicketCheckDialog : Page
{
    public IList<string> WaitingAreaNames { get; }
    public object? WaitingAreaName { get; set; }
    public string TicketCheckName { get; set; } = "";

    public TicketCheckDialog(IList<string> waitingAreaNames)
    {
        // Stored before InitializeComponent so the bindings find the names.
        WaitingAreaNames = waitingAreaNames;
        InitializeComponent();
    }
}
