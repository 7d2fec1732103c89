/*
 * Edits a station's train stops, platforms, ticket checks and waiting areas, and adds, deletes and
 * imports stations. SelectStation copies the chosen station's lists into the observable
 * collections. The per-list commands change only those collections, and nothing is saved until
 * SaveChanges writes them back through the StationService. Station-level commands (add, delete,
 * delete all, 7D import) go to the service at once and keep StationNames in step. Every train-stop
 * import funnels through ImportTrainStops, which replaces the list only when reading succeeds and
 * otherwise shows the exception's message.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CRSim.Core.Models;
using CRSim.Core.Services;
using CRSim.Models;
using CRSim.Services;
using Microsoft.UI.Xaml.Controls;

namespace CRSim.ViewModels;

public partial class StationManagementPageViewModel : ObservableObject
{
    private readonly StationService _stations;
    private readonly IDialogService _dialogs;
    private readonly TimetableApiClient _timetableApi;
    /// <summary>
    /// The station open in the editor, or null; the export and several import commands dereference
    /// it, so they are used with a station selected.
    /// </summary>
    private Station? _station;

    public string PageTitle => "Station management";

    [ObservableProperty]
    public partial bool IsSelected { get; set; }

    public ObservableCollection<InfoItem> InfoItems { get; } = [];
    public ObservableCollection<string> StationNames { get; }
    public ObservableCollection<TrainStop> TrainStops { get; } = [];
    public ObservableCollection<Platform> Platforms { get; } = [];
    public ObservableCollection<TicketCheck> TicketChecks { get; } = [];
    public ObservableCollection<string> WaitingAreaNames { get; } = [];

    public StationManagementPageViewModel(StationService stations, IDialogService dialogs, TimetableApiClient timetableApi)
    {
        _stations = stations;
        _dialogs = dialogs;
        _timetableApi = timetableApi;
        StationNames = [.. stations.GetAll().Select(s => s.Name)];
    }

    [RelayCommand]
    private void StationSelected(SelectionChangedEventArgs e) => SelectStation(e.AddedItems.FirstOrDefault() as string);

    /// <summary>Loads the station's lists into the editor; null empties and disables it.</summary>
    public void SelectStation(string? name)
    {
        _station = name is null ? null : _stations.Get(name);
        // IsSelected tells the view whether there is a station to edit.
        IsSelected = _station is not null;
        Fill(TrainStops, _station?.TrainStops);
        Fill(Platforms, _station?.Platforms);
        Fill(TicketChecks, _station?.TicketChecks);
        Fill(WaitingAreaNames, _station?.WaitingAreaNames);
        RefreshInfoItems();
    }

    /// <summary>
    /// Clears the target and copies the items in order; a null source leaves the target empty.
    /// </summary>
    private static void Fill<T>(ObservableCollection<T> target, IEnumerable<T>? items)
    {
        target.Clear();
        foreach (var item in items ?? [])
            target.Add(item);
    }

    private void RefreshInfoItems()
    {
        InfoItems.Clear();
        if (_station is null)
            return;
        // The counts come from the saved station, not from the unsaved edits, which is why
        // SaveChanges calls this again.
        InfoItems.Add(new("\uE80F", "Station", _station.Name));
        InfoItems.Add(new("\uE7C0", "Train stops", _station.TrainStops.Count.ToString()));
        InfoItems.Add(new("\uE716", "Waiting areas", _station.WaitingAreaNames.Count.ToString()));
        InfoItems.Add(new("\uE8C8", "Ticket checks", _station.TicketChecks.Count.ToString()));
        InfoItems.Add(new("\uECAA", "Platforms", _station.Platforms.Count.ToString()));
    }

    [RelayCommand]
    private async Task AddStation()
    {
        var name = await _dialogs.GetInputAsync("Station name");
        // A null name means the input dialog was cancelled.
        if (name is null)
            return;
        // The duplicate check compares names with the default case-sensitive string equality.
        if (StationNames.Contains(name))
        {
            await _dialogs.ShowMessageAsync("Add station", $"A station named {name} already exists.");
            return;
        }
        // The new, empty station is saved straight away, unlike list edits.
        _stations.AddOrReplace(new Station { Name = name });
        StationNames.Add(name);
    }

    [RelayCommand]
    private void DeleteStation(string? name)
    {
        if (name is null)
            return;
        // Removed from the service at once, with no confirmation.
        _stations.Delete(name);
        StationNames.Remove(name);
    }

    [RelayCommand]
    private async Task DeleteAllStations()
    {
        if (!await _dialogs.ConfirmAsync("Delete all stations", "Delete every station?"))
            return;
        _stations.DeleteAll();
        StationNames.Clear();
    }

    /// <summary>
    /// Shared confirm-then-clear for the list commands; it clears only the in-memory list, which is
    /// saved by SaveChanges.
    /// </summary>
    private async Task DeleteAll<T>(ObservableCollection<T> items, string what)
    {
        if (await _dialogs.ConfirmAsync("Delete all", $"Delete all {what}?"))
            items.Clear();
    }

    [RelayCommand]
    private async Task AddWaitingArea()
    {
        if (await _dialogs.GetInputAsync("Waiting area name") is { } name)
            WaitingAreaNames.Add(name);
    }

    /// <summary>
    /// A name not in the list leaves the list unchanged.
    /// </summary>
    [RelayCommand]
    private void DeleteWaitingArea(string? name) => WaitingAreaNames.Remove(name!);

    [RelayCommand]
    private Task DeleteAllWaitingArea() => DeleteAll(WaitingAreaNames, "waiting areas");

    [RelayCommand]
    private async Task AddTicketCheck()
    {
        // The dialog offers the current waiting area names, including unsaved ones.
        if (await _dialogs.GetTicketCheckAsync(WaitingAreaNames) is { } ticketCheck)
            TicketChecks.Add(ticketCheck);
    }

    [RelayCommand]
    private void DeleteTicketCheck(TicketCheck? ticketCheck) => TicketChecks.Remove(ticketCheck!);

    [RelayCommand]
    private Task DeleteAllTicketCheck() => DeleteAll(TicketChecks, "ticket checks");

    [RelayCommand]
    private async Task AddPlatform()
    {
        if (await _dialogs.GetPlatformAsync() is { } platform)
            Platforms.Add(platform);
    }

    [RelayCommand]
    private void DeletePlatform(Platform? platform) => Platforms.Remove(platform!);

    [RelayCommand]
    private Task DeleteAllPlatform() => DeleteAll(Platforms, "platforms");

    [RelayCommand]
    private async Task AddTrainStop()
    {
        // A null stop opens a blank dialog; the ticket check and platform names are offered as
        // choices.
        if (await _dialogs.GetTrainStopAsync(null, [.. TicketChecks.Select(t => t.Name)], [.. Platforms.Select(p => p.Name)]) is { } stop)
            TrainStops.Add(stop);
    }

    [RelayCommand]
    private async Task EditTrainStop(TrainStop? stop)
    {
        if (stop is null)
            return;
        // The edited stop replaces the old one at its index, so the list order is kept.
        if (await _dialogs.GetTrainStopAsync(stop, [.. TicketChecks.Select(t => t.Name)], [.. Platforms.Select(p => p.Name)]) is { } edited)
            TrainStops[TrainStops.IndexOf(stop)] = edited;
    }

    [RelayCommand]
    private void DeleteTrainStop(TrainStop? stop) => TrainStops.Remove(stop!);

    [RelayCommand]
    private Task DeleteAllTrainStop() => DeleteAll(TrainStops, "train stops");

    /// <summary>Replaces the train stops with those read; on an error, a message and the list stays.</summary>
    private async Task ImportTrainStops(Func<Task<List<TrainStop>>> read)
    {
        try
        {
            // read is awaited before Fill runs, so an exception leaves the current list untouched.
            Fill(TrainStops, await read());
        }
        catch (Exception ex)
        {
            await _dialogs.ShowMessageAsync("Import failed", ex.Message);
        }
    }

    private async Task ImportTrainStopsFromFile(Func<string, List<TrainStop>> read, params string[] extensions)
    {
        // A null path means the picker was cancelled; read(path) runs inside the lambda, so its
        // exceptions are raised inside ImportTrainStops' try.
        if (await _dialogs.PickOpenFileAsync(extensions) is { } path)
            await ImportTrainStops(() => Task.FromResult(read(path)));
    }

    [RelayCommand]
    private async Task ExportToExcel()
    {
        // The station name is offered as the default file name.
        if (await _dialogs.PickSaveFileAsync(".xlsx", _station!.Name) is not { } path)
            return;
        try
        {
            // Exports the edited list, including stops not yet saved.
            TimetableFiles.ExportExcel(path, TrainStops);
        }
        catch (Exception ex)
        {
            await _dialogs.ShowMessageAsync("Export failed", ex.Message);
        }
    }

    [RelayCommand]
    private Task ImportFromExcel() => ImportTrainStopsFromFile(TimetableFiles.ImportExcel, ".xlsx");

    /// <summary>
    /// The station name selects, from each train in the file, the stop at this station.
    /// </summary>
    [RelayCommand]
    private Task ImportFrompyETRC() => ImportTrainStopsFromFile(path => TimetableFiles.ImportPyEtrc(path, _station!.Name), ".pyetgr", ".json");

    [RelayCommand]
    private Task ImportFromLulutong() => ImportTrainStopsFromFile(TimetableFiles.ImportLulutong, ".csv");

    [RelayCommand]
    private Task ImportFromInternet() => ImportTrainStops(() => _timetableApi.GetTrainStopsAsync(_station!.Name));

    [RelayCommand]
    private async Task ImportFromTrainNumbers()
    {
        if (await _dialogs.GetInputAsync("Train numbers, separated by spaces or commas") is not { } input)
            return;
        await ImportTrainStops(async () =>
        {
            List<TrainStop> stops = [];
            // Numbers are split on spaces and commas with empty pieces dropped, so "G3, G102"
            // gives G3 and G102; one number that does not call at the station throws and cancels
            // the whole import.
            foreach (var number in input.Split([' ', ','], StringSplitOptions.RemoveEmptyEntries))
                stops.Add(await _timetableApi.GetTrainStopAsync(number, _station!.Name)
                    ?? throw new InvalidDataException($"{number} does not call at {_station.Name}."));
            return stops;
        });
    }

    /// <summary>Reads a 7D station file into a new station, replacing one of the same name, and saves it.</summary>
    [RelayCommand]
    private async Task ImportFrom7D()
    {
        if (await _dialogs.PickOpenFileAsync(".txt", ".csv") is not { } path)
            return;
        try
        {
            // The file yields a whole station, which replaces any saved station of the same name.
            var station = TimetableFiles.Import7D(path);
            _stations.AddOrReplace(station);
            if (!StationNames.Contains(station.Name))
                StationNames.Add(station.Name);
            // The editor is reloaded only when the open station was replaced, which discards its
            // unsaved edits.
            if (_station?.Name == station.Name)
                SelectStation(station.Name);
        }
        catch (Exception ex)
        {
            await _dialogs.ShowMessageAsync("Import failed", ex.Message);
        }
    }

    /// <summary>Writes the edited lists back to the station file.</summary>
    [RelayCommand]
    private void SaveChanges()
    {
        if (_station is null)
            return;
        // Each list is copied into the station before saving, so later edits to the collections do
        // not reach it until the next save.
        _station.TrainStops = [.. TrainStops];
        _station.Platforms = [.. Platforms];
        _station.TicketChecks = [.. TicketChecks];
        _station.WaitingAreaNames = [.. WaitingAreaNames];
        _stations.AddOrReplace(_station);
        RefreshInfoItems();
    }
}
