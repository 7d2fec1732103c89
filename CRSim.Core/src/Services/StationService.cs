/*
 * Keeps the station list in memory, read lazily from one JSON file on first access. Every change
 * edits that same cached list and then rewrites the whole file.
 */
using System.Text.Json;
using CRSim.Core.Models;

namespace CRSim.Core.Services;

/// <summary>All stations, kept in one JSON file.</summary>
public class StationService(string? filePath = null)
{
    /// <summary>
    /// Defaults to CRSim\stations.json under the local application data folder.
    /// </summary>
    public string FilePath { get; } = filePath ?? Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CRSim", "stations.json");

    private List<Station>? _stations;

    /// <summary>
    /// A missing file or a JSON null gives an empty list, which is then cached like a loaded one.
    /// </summary>
    public List<Station> GetAll() => _stations ??= File.Exists(FilePath)
        ? JsonSerializer.Deserialize<List<Station>>(File.ReadAllText(FilePath)) ?? []
        : [];

    public Station? Get(string name) => GetAll().Find(s => s.Name == name);

    /// <summary>Adds the station, or replaces the one of the same name, and saves.</summary>
    public void AddOrReplace(Station station)
    {
        var stations = GetAll();
        // Names are the key: a station with an existing name replaces that entry in place.
        var index = stations.FindIndex(s => s.Name == station.Name);
        if (index >= 0)
            stations[index] = station;
        else
            stations.Add(station);
        Save();
    }

    public void Delete(string name)
    {
        GetAll().RemoveAll(s => s.Name == name);
        Save();
    }

    public void DeleteAll()
    {
        GetAll().Clear();
        Save();
    }

    public void Save()
    {
        // The folder is created first so the first save succeeds when it does not yet exist.
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
        File.WriteAllText(FilePath, JsonSerializer.Serialize(GetAll()));
    }
}
