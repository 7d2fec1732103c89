/*
 * Edits one train stop, filled from an existing stop or blank when given null. The constructor
 * copies the stop's fields into bindable properties, using empty strings for missing text, before
 * InitializeComponent builds the bindings. Ticket check selections are restored on Loaded, because
 * the list has no items earlier. ToTrainStop builds a new TrainStop from the current values and
 * the list's selection, turning blank text back into null.
 */
using CRSim.Core.Models;
using Microsoft.UI.Xaml.Controls;

namespace CRSim.Views;

public sealed partial class TrainStopDialog : Page
{
    public IList<string> TicketCheckNames { get; }
    public IList<string> PlatformNames { get; }
    public string Number { get; set; }
    public double StopLength { get; set; }
    public TimeSpan? ArrivalTime { get; set; }
    public TimeSpan? DepartureTime { get; set; }
    public string WaitingArea { get; set; }
    public object? Platform { get; set; }
    public string Landmark { get; set; }
    public string Origin { get; set; }
    public string Terminal { get; set; }

    public TrainStopDialog(TrainStop? stop, IList<string> ticketCheckNames, IList<string> platformNames)
    {
        TicketCheckNames = ticketCheckNames;
        PlatformNames = platformNames;
        Number = stop?.Number ?? "";
        // Zero when there is no stop to copy.
        StopLength = stop?.Length ?? 0;
        ArrivalTime = stop?.ArrivalTime;
        DepartureTime = stop?.DepartureTime;
        WaitingArea = stop?.WaitingArea ?? "";
        // Kept as object so that it can hold the selected platform name or null.
        Platform = stop?.Platform;
        Landmark = stop?.Landmark ?? "";
        Origin = stop?.Origin ?? "";
        Terminal = stop?.Terminal ?? "";
        InitializeComponent();
        // The list has its items once the bindings have run, on Loaded.
        Loaded += (_, _) =>
        {
            foreach (var ticketCheck in stop?.TicketChecks ?? [])
                TicketChecksList.SelectedItems.Add(ticketCheck);
        };
    }

    public TrainStop ToTrainStop() => new()
    {
        Number = Number,
        Length = double.IsNaN(StopLength) ? 0 : (int)StopLength,
        ArrivalTime = ArrivalTime,
        DepartureTime = DepartureTime,
        WaitingArea = NullIfEmpty(WaitingArea),
        TicketChecks = [.. TicketChecksList.SelectedItems.Cast<string>()],
        Platform = Platform as string,
        Landmark = NullIfEmpty(Landmark),
        Origin = NullIfEmpty(Origin),
        Terminal = NullIfEmpty(Terminal)
    };

    /// <summary>
    /// Whitespace-only text counts as empty.
    /// </summary>
    private static string? NullIfEmpty(string text) => string.IsNullOrWhiteSpace(text) ? null : text;
}
