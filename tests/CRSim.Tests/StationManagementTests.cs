/*
 * Tests drive the station-management view model against a real StationService backed by a
 * temporary JSON file. ScriptedDialogs answers every dialog from a queue: each command takes the
 * next queued answer, so answers are queued before the command runs, in the order the command asks
 * for them. Whether changes reached disk is checked by opening a second StationService on the same
 * file. The timetable client gets a plain HttpClient, and none of these tests call it.
 */
using CRSim.Core.Models;
using CRSim.Core.Services;
using CRSim.ViewModels;

namespace CRSim.Tests;

public class StationManagementTests
{
    /// <summary>
    /// A field initializer runs before the constructor, so the path exists when the service is
    /// created, and each test instance gets a new folder.
    /// </summary>
    private readonly string _file = Path.Combine(Paths.NewTempDirectory(), "stations.json");
    private readonly ScriptedDialogs _dialogs = new();
    private readonly StationManagementPageViewModel _viewModel;

    public StationManagementTests() =>
        _viewModel = new StationManagementPageViewModel(new StationService(_file), _dialogs, new TimetableApiClient(new HttpClient()));

    /// <summary>
    /// The command reads the name from the dialog, so the name must be queued before the command
    /// runs.
    /// </summary>
    private async Task AddStation(string name)
    {
        _dialogs.Answers.Enqueue(name);
        await _viewModel.AddStationCommand.ExecuteAsync(null);
    }

    [Fact]
    public async Task StationIsEditedAndSavedToTheFile()
    {
        await AddStation("Nanjing South");
        // Adding a station does not select it, and the edit commands below work on the selected
        // station.
        _viewModel.SelectStation("Nanjing South");
        Assert.True(_viewModel.IsSelected);

        _dialogs.Answers.Enqueue("Hall 1");
        await _viewModel.AddWaitingAreaCommand.ExecuteAsync(null);
        _dialogs.Answers.Enqueue(new TicketCheck { Name = "A1", WaitingAreaName = "Hall 1" });
        await _viewModel.AddTicketCheckCommand.ExecuteAsync(null);
        _dialogs.Answers.Enqueue(new Platform { Name = "3", Length = 16 });
        await _viewModel.AddPlatformCommand.ExecuteAsync(null);
        // G1 refers to the ticket check A1 and the platform 3 added just above.
        _dialogs.Answers.Enqueue(new TrainStop { Number = "G1", ArrivalTime = new(10, 10, 0), TicketChecks = ["A1"], Platform = "3" });
        await _viewModel.AddTrainStopCommand.ExecuteAsync(null);
        // G3 is a placeholder. The edit on TrainStops[1] below replaces it with G5, so the saved
        // order is G1, G5.
        _dialogs.Answers.Enqueue(new TrainStop { Number = "G3" });
        await _viewModel.AddTrainStopCommand.ExecuteAsync(null);
        _dialogs.Answers.Enqueue(new TrainStop { Number = "G5", Origin = "Beijing South" });
        await _viewModel.EditTrainStopCommand.ExecuteAsync(_viewModel.TrainStops[1]);
        // The file is checked only after SaveChanges, which a fresh service then reads back.
        _viewModel.SaveChangesCommand.Execute(null);

        var saved = new StationService(_file).Get("Nanjing South")!;
        Assert.Equal(["Hall 1"], saved.WaitingAreaNames);
        Assert.Equal("Hall 1", Assert.Single(saved.TicketChecks).WaitingAreaName);
        Assert.Equal(16, Assert.Single(saved.Platforms).Length);
        Assert.Equal(["G1", "G5"], saved.TrainStops.Select(s => s.Number));
        Assert.Equal(new TimeSpan(10, 10, 0), saved.TrainStops[0].ArrivalTime);
        Assert.Equal("Beijing South", saved.TrainStops[1].Origin);
        // The info item counts the train stops: G1 and G5 give "2".
        Assert.Equal("2", _viewModel.InfoItems.Single(i => i.Title == "Train stops").Detail);
    }

    [Fact]
    public async Task DuplicateStationNameIsRefusedWithAMessage()
    {
        await AddStation("Jinan West");
        // The second add with the same name leaves one station in the list and in the file, and
        // shows exactly one message.
        await AddStation("Jinan West");

        Assert.Single(_viewModel.StationNames);
        Assert.Single(_dialogs.Messages);
        Assert.Single(new StationService(_file).GetAll());
    }

    [Fact]
    public async Task CancelledDialogsAddNothing()
    {
        await AddStation("Jinan West");
        _viewModel.SelectStation("Jinan West");
        // A null answer makes the dialog return null, as a cancelled dialog would. The add
        // commands then add nothing.
        _dialogs.Answers.Enqueue(null);
        await _viewModel.AddStationCommand.ExecuteAsync(null);
        _dialogs.Answers.Enqueue(null);
        await _viewModel.AddPlatformCommand.ExecuteAsync(null);

        Assert.Single(_viewModel.StationNames);
        Assert.Empty(_viewModel.Platforms);
    }

    [Fact]
    public async Task DeleteAllAsksFirst()
    {
        await AddStation("Jinan West");
        await AddStation("Beijing South");
        _viewModel.SelectStation("Jinan West");
        _dialogs.Answers.Enqueue("Hall 1");
        await _viewModel.AddWaitingAreaCommand.ExecuteAsync(null);

        // Answering false declines both deletes, so the file keeps both stations and the waiting
        // area stays.
        _dialogs.Answers.Enqueue(false);
        await _viewModel.DeleteAllStationsCommand.ExecuteAsync(null);
        _dialogs.Answers.Enqueue(false);
        await _viewModel.DeleteAllWaitingAreaCommand.ExecuteAsync(null);
        Assert.Equal(2, new StationService(_file).GetAll().Count);
        Assert.Single(_viewModel.WaitingAreaNames);

        // Waiting areas are deleted while Jinan West is still selected, and only then are the
        // stations deleted.
        _dialogs.Answers.Enqueue(true);
        await _viewModel.DeleteAllWaitingAreaCommand.ExecuteAsync(null);
        _dialogs.Answers.Enqueue(true);
        await _viewModel.DeleteAllStationsCommand.ExecuteAsync(null);
        Assert.Empty(_viewModel.WaitingAreaNames);
        Assert.Empty(_viewModel.StationNames);
        Assert.Empty(new StationService(_file).GetAll());
    }

    [Fact]
    public async Task DeletingAStationRemovesItFromTheFile()
    {
        await AddStation("Jinan West");
        await AddStation("Beijing South");
        // No answer is queued. If this command asked for confirmation, the empty queue's Dequeue
        // would throw.
        _viewModel.DeleteStationCommand.Execute("Jinan West");

        Assert.Equal(["Beijing South"], _viewModel.StationNames);
        Assert.Equal("Beijing South", Assert.Single(new StationService(_file).GetAll()).Name);
    }

    [Fact]
    public async Task SelectingNothingEmptiesAndDisablesTheEditor()
    {
        await AddStation("Jinan West");
        _viewModel.SelectStation("Jinan West");
        _dialogs.Answers.Enqueue("Hall 1");
        await _viewModel.AddWaitingAreaCommand.ExecuteAsync(null);

        // Selecting null clears the editor lists and disables the editing controls.
        _viewModel.SelectStation(null);

        Assert.False(_viewModel.IsSelected);
        Assert.Empty(_viewModel.WaitingAreaNames);
        Assert.Empty(_viewModel.InfoItems);
    }
}
