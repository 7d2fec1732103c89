/*
 * Drives the station management view model against a temporary station file and the test timetable
 * server, with dialog answers taken from a queue. Each test starts with one saved station,
 * selected in the editor. The tests cover an Excel round trip, the pyETRC, CSV and 7D file
 * formats, the internet and train-number imports, and failures that must leave the list intact and
 * show a message.
 */
using System.Text.Json;
using CommunityToolkit.Mvvm.Input;
using CRSim.Core.Models;
using CRSim.Core.Services;
using CRSim.ViewModels;

namespace CRSim.Tests;

/// <summary>
/// Shares the running test server fixture with the other server tests.
/// </summary>
[Collection("server")]
public class ImportExportTests
{
    /// <summary>
    /// xUnit creates a new instance per test, so each test gets its own folder and station file.
    /// </summary>
    private readonly string _dir = Paths.NewTempDirectory();
    private readonly StationService _stations;
    private readonly ScriptedDialogs _dialogs = new();
    private readonly StationManagementPageViewModel _viewModel;

    public ImportExportTests(StubServerFixture server)
    {
        _stations = new StationService(Path.Combine(_dir, "stations.json"));
        // Saved before the view model is built, so StationNames contains it and SelectStation
        // finds it.
        _stations.AddOrReplace(new Station { Name = "Nanjing South" });
        _viewModel = new StationManagementPageViewModel(_stations, _dialogs,
            new TimetableApiClient(new HttpClient { BaseAddress = server.BaseAddress }));
        _viewModel.SelectStation("Nanjing South");
    }

    private string WriteFile(string name, string text)
    {
        var path = Path.Combine(_dir, name);
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>
    /// The queued answer serves as the picked path or the typed input for the dialog the command
    /// opens.
    /// </summary>
    private async Task Import(IAsyncRelayCommand command, string? answer)
    {
        _dialogs.Answers.Enqueue(answer);
        await command.ExecuteAsync(null);
    }

    [Fact]
    public async Task ExcelExportThenImportGivesTheSameStops()
    {
        // The second stop leaves most fields unset, to check that nulls survive the round trip.
        TrainStop[] stops =
        [
            new() { Number = "G1", Length = 16, ArrivalTime = new(10, 10, 0), DepartureTime = new(10, 12, 0), WaitingArea = "Hall 1",
                TicketChecks = ["A1", "A2"], Platform = "3", Landmark = "Red", Origin = "Beijing South", Terminal = "Shanghai Hongqiao" },
            new() { Number = "G7001", DepartureTime = new(6, 0, 0), Origin = "Nanjing South", Terminal = "Shanghai" }
        ];
        foreach (var stop in stops)
            _viewModel.TrainStops.Add(stop);
        var path = Path.Combine(_dir, "stops.xlsx");

        await Import(_viewModel.ExportToExcelCommand, path);
        _viewModel.TrainStops.Clear();
        await Import(_viewModel.ImportFromExcelCommand, path);

        // Comparing JSON compares the stops field by field rather than by reference.
        Assert.Equal(JsonSerializer.Serialize(stops), JsonSerializer.Serialize(_viewModel.TrainStops));
    }

    [Fact]
    public async Task PyEtrcTrainsCallingAtTheStationGiveStops()
    {
        // G1 calls mid-route and is listed with a repeated and an empty number, D5 starts here,
        // and K9 never calls, so only G1 and D5 should be imported.
        var path = WriteFile("diagram.pyetgr", """
            {"trains": [
              {"checi": ["G1", "G1", ""], "timetable": [
                {"zhanming": "Beijing South", "ddsj": "07:00:00", "cfsj": "07:00:00"},
                {"zhanming": "Nanjing South", "ddsj": "10:10:00", "cfsj": "10:12:00"},
                {"zhanming": "Shanghai Hongqiao", "ddsj": "11:29:00", "cfsj": "11:29:00"}]},
              {"checi": ["D5"], "timetable": [
                {"zhanming": "Nanjing South", "ddsj": "06:00:00", "cfsj": "06:00:00"},
                {"zhanming": "Shanghai", "ddsj": "07:40:00", "cfsj": "07:40:00"}]},
              {"checi": ["K9"], "timetable": [{"zhanming": "Jinan", "ddsj": "01:00:00", "cfsj": "01:05:00"}]}]}
            """);

        await Import(_viewModel.ImportFrompyETRCCommand, path);

        Assert.Equal(["G1", "D5"], _viewModel.TrainStops.Select(s => s.Number));
        var g1 = _viewModel.TrainStops[0];
        Assert.Equal((new TimeSpan(10, 10, 0), new TimeSpan(10, 12, 0)), (g1.ArrivalTime!.Value, g1.DepartureTime!.Value));
        Assert.Equal(("Beijing South", "Shanghai Hongqiao"), (g1.Origin, g1.Terminal));
        // D5 starts at this station, and the import leaves its arrival null.
        Assert.Null(_viewModel.TrainStops[1].ArrivalTime);
    }

    [Fact]
    public async Task LulutongCsvColumnsAreReadByTheirHeaders()
    {
        // The columns are found by their headers; D5's empty arrival must become null.
        var path = WriteFile("timetable.csv", "Number,Origin,Terminal,Arrival,Departure\nG1,Beijing South,Shanghai Hongqiao,10:10,10:12\nD5,Nanjing South,Shanghai,,06:00\n");

        await Import(_viewModel.ImportFromLulutongCommand, path);

        Assert.Equal(["G1", "D5"], _viewModel.TrainStops.Select(s => s.Number));
        Assert.Equal("Shanghai Hongqiao", _viewModel.TrainStops[0].Terminal);
        Assert.Null(_viewModel.TrainStops[1].ArrivalTime);
        Assert.Equal(new TimeSpan(6, 0, 0), _viewModel.TrainStops[1].DepartureTime);
    }

    [Fact]
    public async Task SevenDFileReplacesTheStationWithItsAreasChecksAndPlatforms()
    {
        var path = WriteFile("station.txt", """
            Nanjing South
            G1,10:10,10:12,Hall 1,A1 A2,5,Beijing South,Shanghai Hongqiao
            G102,07:46,07:50,Hall 2,B1,6,Shanghai Hongqiao,Beijing South
            D5,,06:00,Hall 1,A1,5,Nanjing South,Shanghai
            """);

        await Import(_viewModel.ImportFrom7DCommand, path);

        // Still one name: the file's station replaced the existing one instead of being added.
        Assert.Equal(["Nanjing South"], _viewModel.StationNames);
        Assert.Equal(3, _viewModel.TrainStops.Count);
        // Read back through a new service on the same file, to prove the station was saved.
        var station = Assert.Single(new StationService(_stations.FilePath).GetAll());
        Assert.Equal(["G1", "G102", "D5"], station.TrainStops.Select(s => s.Number));
        // Waiting areas and platforms are gathered from the rows without duplicates, and each
        // ticket check is paired with its row's waiting area.
        Assert.Equal(["Hall 1", "Hall 2"], station.WaitingAreaNames);
        Assert.Equal(["A1/Hall 1", "A2/Hall 1", "B1/Hall 2"], station.TicketChecks.Select(t => $"{t.Name}/{t.WaitingAreaName}"));
        Assert.Equal(["5", "6"], station.Platforms.Select(p => p.Name));
    }

    [Fact]
    public async Task InternetImportTakesTheTrainsCallingAtTheStation()
    {
        await _viewModel.ImportFromInternetCommand.ExecuteAsync(null);

        // Expected values come from the test server's timetable data.
        Assert.Equal(["G1", "G3", "G102"], _viewModel.TrainStops.Select(s => s.Number));
        Assert.Equal(("Shanghai Hongqiao", "Beijing South"), (_viewModel.TrainStops[2].Origin, _viewModel.TrainStops[2].Terminal));
        Assert.Equal(new TimeSpan(7, 46, 0), _viewModel.TrainStops[2].ArrivalTime);
    }

    [Fact]
    public async Task TrainNumberImportTakesEachTrainsStopAtTheStation()
    {
        // The comma and space separated answer must yield both trains in order.
        await Import(_viewModel.ImportFromTrainNumbersCommand, "G3, G102");

        Assert.Equal(["G3", "G102"], _viewModel.TrainStops.Select(s => s.Number));
        Assert.Equal(new TimeSpan(11, 7, 0), _viewModel.TrainStops[0].DepartureTime);
    }

    [Fact]
    public async Task FailedImportsAndExportsLeaveTheListAndShowAMessage()
    {
        // Five failures follow: an unreadable workbook, a CSV without the expected headers, an
        // unknown train number, a station the server does not know, and an export to a folder
        // path; each must show one message.
        _viewModel.TrainStops.Add(new TrainStop { Number = "Z1" });
        _stations.AddOrReplace(new Station { Name = "Nowhere" });

        await Import(_viewModel.ImportFromExcelCommand, WriteFile("broken.xlsx", "not a workbook"));
        await Import(_viewModel.ImportFromLulutongCommand, WriteFile("bad.csv", "Train,From\nG1,A\n"));
        await Import(_viewModel.ImportFromTrainNumbersCommand, "G1 X999");
        // Switching station reloads the list, so Z1 is added again to test the internet import.
        _viewModel.SelectStation("Nowhere");
        _viewModel.TrainStops.Add(new TrainStop { Number = "Z1" });
        await _viewModel.ImportFromInternetCommand.ExecuteAsync(null);
        await Import(_viewModel.ExportToExcelCommand, _dir);

        Assert.Equal("Z1", Assert.Single(_viewModel.TrainStops).Number);
        Assert.Equal(5, _dialogs.Messages.Count);
    }
}
