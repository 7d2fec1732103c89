/*
 * Converts train stops between TrainStop and the file formats of the station page. Most imports go
 * through ToStop, passing a function that returns a named column's raw text, so each format only
 * has to say how to find a column in its row. pyETRC goes through Train.StopAt instead. Excel
 * export writes the Columns order through ToRow. Times are written as hh:mm and parsed with
 * TimeSpan.Parse, both with the invariant culture.
 */
using System.Globalization;
using System.Text.Json.Nodes;
using CRSim.Core.Models;
using MiniExcelLibs;

namespace CRSim.Core.Services;

/// <summary>Reads and writes train stops in the file formats that the station page imports and exports.</summary>
public static class TimetableFiles
{
    /// <summary>The train stop list's columns, in its order: Excel's header row and the names a Lulutong CSV's header uses.</summary>
    private static readonly string[] Columns =
        ["Number", "Length", "Arrival", "Departure", "WaitingArea", "TicketChecks", "Platform", "Landmark", "Origin", "Terminal"];

    /// <summary>A 7D station file's columns, after its first line (the station's name).</summary>
    private static readonly string[] SevenDColumns =
        ["Number", "Arrival", "Departure", "WaitingArea", "TicketChecks", "Platform", "Origin", "Terminal"];

    /// <summary>
    /// Each stop becomes a dictionary keyed by column name, pairing Columns with ToRow by position,
    /// so the two must keep the same order and count.
    /// </summary>
    public static void ExportExcel(string path, IEnumerable<TrainStop> stops) =>
        MiniExcel.SaveAs(path, stops.Select(s => Columns.Zip(ToRow(s)).ToDictionary(c => c.First, c => (object?)c.Second)), overwriteFile: true);

    /// <summary>
    /// The first row is read as the header; a column missing from the file gives null, so the stop
    /// keeps its default for it.
    /// </summary>
    public static List<TrainStop> ImportExcel(string path) =>
        [.. MiniExcel.Query(path, useHeaderRow: true).Cast<IDictionary<string, object?>>()
            .Select(row => ToStop(column => row.TryGetValue(column, out var value) ? value?.ToString() : null))];

    /// <summary>A diagram file of pyETRC: each train whose timetable names the station gives a stop.</summary>
    public static List<TrainStop> ImportPyEtrc(string path, string station) =>
        [.. JsonNode.Parse(File.ReadAllText(path))!["trains"]!.AsArray().Select(train => new Train(
                (string)train!["checi"]![0]!,
                [.. train["timetable"]!.AsArray().Select(e => new TimetableEntry(
                    (string)e!["zhanming"]!, ParseTime((string?)e["ddsj"]), ParseTime((string?)e["cfsj"])))])
            .StopAt(station)).OfType<TrainStop>()];

    /// <summary>A CSV whose header row names its columns (Number, Origin, Terminal, Arrival, Departure).</summary>
    public static List<TrainStop> ImportLulutong(string path)
    {
        // Blank lines are dropped first, so the header is the first non-blank line; a file with no
        // such line throws at lines[0].
        var lines = ReadLines(path);
        var header = lines[0].Split(',').Select(h => h.Trim()).ToList();
        // Only Number is required, and the check ignores case.
        if (!header.Contains("Number", StringComparer.OrdinalIgnoreCase))
            throw new InvalidDataException("The file has no Number column.");
        // Each later line is one stop. Columns are found by header name, ignoring case, so their
        // order is free, and a row shorter than the header gives null for the missing cells.
        return [.. lines.Skip(1).Select(line => line.Split(',')).Select(cells => ToStop(column =>
        {
            var index = header.FindIndex(h => h.Equals(column, StringComparison.OrdinalIgnoreCase));
            return index >= 0 && index < cells.Length ? cells[index] : null;
        }))];
    }

    /// <summary>A 7D station file: the station's name on the first line, then a train a line.</summary>
    public static Station Import7D(string path)
    {
        // The first non-blank line is the station name. Each later line's cells map to
        // SevenDColumns by position; for example, the third cell is Departure. Length and Landmark
        // are not in the list, so they stay 0 and null.
        var lines = ReadLines(path);
        var stops = lines.Skip(1).Select(line => line.Split(',')).Select(cells => ToStop(column =>
        {
            var index = Array.IndexOf(SevenDColumns, column);
            return index >= 0 && index < cells.Length ? cells[index] : null;
        })).ToList();
        // Waiting areas and platforms are each distinct name from the stops. Ticket checks are one
        // per distinct pair of name and waiting area, so the same check under two areas becomes
        // two entries. A stop with no waiting area gives its checks an empty area name.
        return new Station
        {
            Name = lines[0].Trim(),
            TrainStops = stops,
            WaitingAreaNames = [.. stops.Select(s => s.WaitingArea).OfType<string>().Distinct()],
            TicketChecks = [.. stops.SelectMany(s => s.TicketChecks.Select(t => (Name: t, WaitingArea: s.WaitingArea ?? "")))
                .Distinct().Select(t => new TicketCheck { Name = t.Name, WaitingAreaName = t.WaitingArea })],
            Platforms = [.. stops.Select(s => s.Platform).OfType<string>().Distinct().Select(p => new Platform { Name = p })]
        };
    }

    /// <summary>
    /// Whitespace-only lines are removed, and this also decides which line counts as the first.
    /// </summary>
    private static List<string> ReadLines(string path) =>
        [.. File.ReadAllLines(path).Where(line => !string.IsNullOrWhiteSpace(line))];

    /// <summary>
    /// Ticket checks are joined by spaces, the separator ToStop splits on; Length is written even
    /// when it is 0.
    /// </summary>
    private static string?[] ToRow(TrainStop s) =>
    [
        s.Number, s.Length.ToString(CultureInfo.InvariantCulture), FormatTime(s.ArrivalTime), FormatTime(s.DepartureTime),
        s.WaitingArea, string.Join(' ', s.TicketChecks), s.Platform, s.Landmark, s.Origin, s.Terminal
    ];

    private static TrainStop ToStop(Func<string, string?> cell)
    {
        // Blank cells become null and others are trimmed.
        string? Text(string column) => string.IsNullOrWhiteSpace(cell(column)) ? null : cell(column)!.Trim();
        // A non-numeric Length or an unparsable time throws FormatException and fails the whole
        // import; a missing Number becomes an empty string.
        return new TrainStop
        {
            Number = Text("Number") ?? "",
            Length = Text("Length") is { } length ? int.Parse(length, CultureInfo.InvariantCulture) : 0,
            ArrivalTime = ParseTime(Text("Arrival")),
            DepartureTime = ParseTime(Text("Departure")),
            WaitingArea = Text("WaitingArea"),
            TicketChecks = [.. (Text("TicketChecks") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries)],
            Platform = Text("Platform"),
            Landmark = Text("Landmark"),
            Origin = Text("Origin"),
            Terminal = Text("Terminal")
        };
    }

    /// <summary>
    /// Writes two-digit hours and minutes and leaves days out, so 1.02:30 is written as 02:30.
    /// </summary>
    private static string? FormatTime(TimeSpan? time) => time?.ToString(@"hh\:mm", CultureInfo.InvariantCulture);

    /// <summary>
    /// Blank text gives null; text such as 08:15 parses as 8 hours 15 minutes.
    /// </summary>
    private static TimeSpan? ParseTime(string? text) =>
        string.IsNullOrWhiteSpace(text) ? null : TimeSpan.Parse(text, CultureInfo.InvariantCulture);
}
