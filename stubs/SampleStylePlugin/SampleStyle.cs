// Stand-in: a screen style as a third party would write one. It shows the session plainly, as text.
using CRSim.Core.Models;
using CRSim.Core.Models.Plugin;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace SampleStylePlugin;

public class SampleStyle : IStylePlugin
{
    public object CreateScreen(SimulationSession session) => new TextBlock
    {
        Margin = new Thickness(24),
        FontSize = 24,
        Text = string.Join(Environment.NewLine, new[]
        {
            $"{session.Time:yyyy-MM-dd HH:mm}",
            $"Station: {session.Station?.Name}",
            $"Platform: {session.Platform?.Name}  Location: {session.Location}",
            $"Ticket check: {session.TicketCheck?.Name}",
            $"Video: {session.Video ?? "sample video"}"
        }.Concat(session.TextLines.DefaultIfEmpty("Sample text"))
         .Concat(session.Station?.TrainStops.Select(s => $"{s.Number}  {s.Origin} - {s.Terminal}  {s.DepartureTime:hh\\:mm}") ?? []))
    };
}
