/*
 * Tests drive the screen-simulator page view model through its commands in the order the page
 * uses: style, station, platform, ticket check, location, and then start. Each test gets a fresh
 * temporary folder holding two stations. Each station has one platform of length 3 and one ticket
 * check. The folder also holds the sample style plugin, unpacked from its zip, so StyleInfos,
 * Platforms and TicketChecks can each be read with Single(). Starting is observed through a window
 * service that only records what it is asked to show.
 */
using System.IO.Compression;
using CRSim.Core.Models;
using CRSim.Core.Models.Plugin;
using CRSim.Core.Services;
using CRSim.Services;
using CRSim.ViewModels;

namespace CRSim.Tests;

public class ScreenSimulatorTests
{
    /// <summary>No window opens on Linux: records what the page asks to show.</summary>
    private class RecordingWindows : IWindowService
    {
        /// <summary>
        /// Each ShowScreen call appends one pair, so Assert.Single on this list checks that start
        /// opened exactly one screen.
        /// </summary>
        public List<(IStylePlugin Style, SimulationSession Session)> Shown { get; } = [];
        public void ShowScreen(IStylePlugin style, SimulationSession session) => Shown.Add((style, session));
    }

    private readonly RecordingWindows _windows = new();
    private readonly ScreenSimulatorPageViewModel _viewModel;

    public ScreenSimulatorTests()
    {
        // xUnit builds a new instance of the class for every test, so each test gets its own
        // folder and station file.
        var dir = Paths.NewTempDirectory();
        var stations = new StationService(Path.Combine(dir, "stations.json"));
        // Both stations get the same platform and ticket check, so a test that switches stations
        // sees changes caused only by the switch.
        foreach (var name in new[] { "Nanjing South", "Jinan West" })
            stations.AddOrReplace(new Station
            {
                Name = name,
                Platforms = [new Platform { Name = "3", Length = 3 }],
                TicketChecks = [new TicketCheck { Name = "A1", WaitingAreaName = "Hall 1" }]
            });
        // The package is unpacked into its own subfolder of plugins before LoadPlugins runs, so
        // the service can find it.
        ZipFile.ExtractToDirectory(Paths.SamplePackage, Path.Combine(dir, "plugins", "sample-style"));
        var plugins = new PluginService(Path.Combine(dir, "plugins"));
        plugins.LoadPlugins();
        _viewModel = new ScreenSimulatorPageViewModel(stations, plugins, _windows);
    }

    /// <summary>
    /// Style, then station, then platform, the order in which the page offers them; Single() relies
    /// on there being one style and one platform.
    /// </summary>
    private void ChooseStyleStationAndPlatform(string station)
    {
        _viewModel.StyleSelectedCommand.Execute(_viewModel.StyleInfos.Single());
        _viewModel.StationSelectedCommand.Execute(station);
        _viewModel.SelectPlatformCommand.Execute(_viewModel.Platforms.Single());
    }

    [Fact]
    public void StartShowsTheStylesScreenForTheChosenSession()
    {
        ChooseStyleStationAndPlatform("Nanjing South");
        _viewModel.SelectTicketCheckCommand.Execute(_viewModel.TicketChecks.Single());
        // 2 lies within locations 1 to 3, which a platform of length 3 gives.
        _viewModel.SelectLocationCommand.Execute(2);
        // The text is split at the newline into two entries of session.TextLines.
        _viewModel.Text = "Line one\nLine two";
        // Only the date part of SelectedDate and the SelectedTime value make up session.Time,
        // checked below.
        _viewModel.SelectedDate = new DateTimeOffset(2026, 5, 1, 0, 0, 0, TimeSpan.Zero);
        _viewModel.SelectedTime = new TimeSpan(8, 30, 0);
        Assert.True(_viewModel.IsStartSimulationAvailable);

        _viewModel.StartSimulationCommand.Execute(null);

        var (style, session) = Assert.Single(_windows.Shown);
        Assert.Same(_viewModel.StyleInfos.Single().Style, style);
        Assert.Equal(("Nanjing South", "3", "A1", 2), (session.Station!.Name, session.Platform!.Name, session.TicketCheck!.Name, session.Location!.Value));
        // No video was chosen, so the session carries none.
        Assert.Null(session.Video);
        Assert.Equal(["Line one", "Line two"], session.TextLines);
        Assert.Equal(new DateTime(2026, 5, 1, 8, 30, 0), session.Time);
    }

    [Fact]
    public void StartNeedsEveryNeededChoiceButNotTheLocation()
    {
        // What the page's one-way binding shows: the value read at each change notification.
        bool? shown = null;
        // The test records the value at each notification rather than reading it at the end. If
        // the notification were missing, shown would stay null, and both assertions below would
        // fail.
        _viewModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(_viewModel.IsStartSimulationAvailable))
                shown = _viewModel.IsStartSimulationAvailable;
        };
        ChooseStyleStationAndPlatform("Nanjing South");
        // The sample style needs a ticket check, so start stays unavailable until one is chosen,
        // even though no location is ever selected.
        Assert.True(_viewModel.StyleInfos.Single().StyleInfo!.TicketCheckNeeded);
        Assert.False(shown);

        _viewModel.SelectTicketCheckCommand.Execute(_viewModel.TicketChecks.Single());
        Assert.True(shown);
    }

    [Fact]
    public void AnotherStationClearsTheLaterChoices()
    {
        ChooseStyleStationAndPlatform("Nanjing South");
        _viewModel.SelectTicketCheckCommand.Execute(_viewModel.TicketChecks.Single());

        // Choosing another station drops the platform and ticket check chosen for the first, so
        // start is unavailable again and no locations remain.
        _viewModel.StationSelectedCommand.Execute("Jinan West");

        Assert.False(_viewModel.IsStartSimulationAvailable);
        Assert.Empty(_viewModel.Locations);
    }

    [Fact]
    public void PlatformLengthGivesTheLocations()
    {
        ChooseStyleStationAndPlatform("Nanjing South");

        // Platform length 3 gives the locations 1, 2 and 3.
        Assert.Equal([1, 2, 3], _viewModel.Locations);
    }
}
