/*
 * Fetches trains from the timetable web service as JSON. It turns each train into a TrainStop for
 * one station through Train.StopAt, which takes the times from that station's entry and the origin
 * and terminal from the ends of the list.
 */
using System.Net.Http.Json;
using System.Text.Json;
using CRSim.Core.Models;

namespace CRSim.Core.Services;

public record TimetableEntry(string Station, TimeSpan? Arrival, TimeSpan? Departure);

public record Train(string Number, List<TimetableEntry> Timetable)
{
    /// <summary>The train's stop at the station, or null when it doesn't call there.</summary>
    public TrainStop? StopAt(string station)
    {
        // Uses the first entry whose station name matches exactly.
        var index = Timetable.FindIndex(e => e.Station == station);
        if (index < 0)
            return null;
        // The first entry loses its arrival and the last entry its departure. For example, with
        // stops A, B and C, StopAt("A") has only a departure, with origin A and terminal C.
        return new TrainStop
        {
            Number = Number,
            ArrivalTime = index == 0 ? null : Timetable[index].Arrival,
            DepartureTime = index == Timetable.Count - 1 ? null : Timetable[index].Departure,
            Origin = Timetable[0].Station,
            Terminal = Timetable[^1].Station
        };
    }
}

/// <summary>Client of the timetable web service (base address: TimetableApi in appsettings.json).</summary>
public class TimetableApiClient(HttpClient http)
{
    public async Task<List<TrainStop>> GetTrainStopsAsync(string station)
    {
        var trains = await http.GetFromJsonAsync<List<Train>>(
            $"stations/{Uri.EscapeDataString(station)}/trains", JsonSerializerOptions.Web) ?? [];
        // A train that does not call at the station gives null, and OfType drops it.
        return [.. trains.Select(t => t.StopAt(station)).OfType<TrainStop>()];
    }

    public async Task<TrainStop?> GetTrainStopAsync(string number, string station)
    {
        var train = await http.GetFromJsonAsync<Train>($"trains/{Uri.EscapeDataString(number)}", JsonSerializerOptions.Web);
        return train?.StopAt(station);
    }
}
