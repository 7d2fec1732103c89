/*
 * Collects the choices for a screen simulation and opens a style's screen with them. The
 * constructor lists only plugins whose load status is Loaded and that carry StyleInfo, plus every
 * station name. Choosing a style sets the Needed flags from its StyleInfo, choosing a station
 * refills platforms and ticket checks and resets the platform, and choosing a platform refills the
 * locations. The station, platform and ticket check choices sit in plain fields, so the methods
 * that change them raise the change for IsStartSimulationAvailable themselves. StartSimulation
 * packs every choice into a SimulationSession and passes it to the window service.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CRSim.Core.Models;
using CRSim.Core.Models.Plugin;
using CRSim.Core.Services;
using CRSim.Services;

namespace CRSim.ViewModels;

public partial class ScreenSimulatorPageViewModel : ObservableObject
{
    private readonly StationService _stations;
    private readonly IWindowService _windows;
    /// <summary>
    /// Current choices; these fields raise no notifications, so SelectPlatform and
    /// SelectTicketCheck raise the availability change by hand, and StationSelected relies on its
    /// call to SelectPlatform for that.
    /// </summary>
    private Station? _station;
    private Platform? _platform;
    private TicketCheck? _ticketCheck;
    /// <summary>
    /// Null means no location chosen; it does not gate starting, so setting it raises nothing.
    /// </summary>
    private int? _location;

    public string PageTitle => "Screen simulator";

    public ObservableCollection<PluginInfo> StyleInfos { get; }
    public ObservableCollection<string> StationNames { get; }
    public ObservableCollection<Platform> Platforms { get; } = [];
    public ObservableCollection<TicketCheck> TicketChecks { get; } = [];
    public ObservableCollection<int> Locations { get; } = [];

    /// <summary>
    /// Changing the style re-evaluates IsStartSimulationAvailable, which needs a non-null style.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsStartSimulationAvailable))]
    public partial PluginInfo? SelectedStyle { get; set; }

    [ObservableProperty]
    public partial bool StationNeeded { get; set; }

    [ObservableProperty]
    public partial bool PlatformNeeded { get; set; }

    [ObservableProperty]
    public partial bool TicketCheckNeeded { get; set; }

    [ObservableProperty]
    public partial bool LocationNeeded { get; set; }

    [ObservableProperty]
    public partial bool VideoNeeded { get; set; }

    [ObservableProperty]
    public partial bool TextNeeded { get; set; }

    [ObservableProperty]
    public partial string Video { get; set; } = "";

    [ObservableProperty]
    public partial string Text { get; set; } = "";

    /// <summary>
    /// Both start from the clock at construction, not when the simulation starts.
    /// </summary>
    [ObservableProperty]
    public partial TimeSpan SelectedTime { get; set; } = DateTime.Now.TimeOfDay;

    [ObservableProperty]
    public partial DateTimeOffset SelectedDate { get; set; } = DateTimeOffset.Now;

    /// <summary>A style is chosen and so is each station, platform and ticket check it needs; location is optional.</summary>
    public bool IsStartSimulationAvailable => SelectedStyle is not null
        && (!StationNeeded || _station is not null)
        && (!PlatformNeeded || _platform is not null)
        && (!TicketCheckNeeded || _ticketCheck is not null);

    public ScreenSimulatorPageViewModel(StationService stations, PluginService plugins, IWindowService windows)
    {
        _stations = stations;
        _windows = windows;
        StyleInfos = [.. plugins.Plugins.Where(p => p.LoadStatus == PluginLoadStatus.Loaded && p.StyleInfo is not null)];
        StationNames = [.. stations.GetAll().Select(s => s.Name)];
    }

    [RelayCommand]
    private void StyleSelected(PluginInfo? style)
    {
        // A cleared selection gives null info, which turns every Needed flag off.
        var info = style?.StyleInfo;
        StationNeeded = info?.StationNeeded ?? false;
        PlatformNeeded = info?.PlatformNeeded ?? false;
        TicketCheckNeeded = info?.TicketCheckNeeded ?? false;
        LocationNeeded = info?.LocationNeeded ?? false;
        VideoNeeded = info?.VideoNeeded ?? false;
        TextNeeded = info?.TextNeeded ?? false;
        // Set last so that the availability check it triggers already sees the new style's Needed
        // flags; setting it first would test the old style's needs.
        SelectedStyle = style;
    }

    /// <summary>Fills the station's platforms and ticket checks and clears the later choices.</summary>
    [RelayCommand]
    private void StationSelected(string? name)
    {
        // The station is looked up by name in the service; a null name clears the station.
        _station = name is null ? null : _stations.Get(name);
        Platforms.Clear();
        TicketChecks.Clear();
        foreach (var platform in _station?.Platforms ?? [])
            Platforms.Add(platform);
        foreach (var ticketCheck in _station?.TicketChecks ?? [])
            TicketChecks.Add(ticketCheck);
        // The old ticket check belonged to the previous station; no notification is raised here
        // because SelectPlatform raises it just after.
        _ticketCheck = null;
        // Clears the platform and location and raises the availability change for the whole reset.
        SelectPlatform(null);
    }

    /// <summary>Fills the locations 1..the platform's length.</summary>
    [RelayCommand]
    private void SelectPlatform(Platform? platform)
    {
        _platform = platform;
        _location = null;
        Locations.Clear();
        // One entry per position: a platform of length 3 gives 1, 2, 3; a null platform, or a
        // length of zero or less, gives none.
        for (var i = 1; i <= (platform?.Length ?? 0); i++)
            Locations.Add(i);
        OnPropertyChanged(nameof(IsStartSimulationAvailable));
    }

    [RelayCommand]
    private void SelectTicketCheck(TicketCheck? ticketCheck)
    {
        _ticketCheck = ticketCheck;
        OnPropertyChanged(nameof(IsStartSimulationAvailable));
    }

    [RelayCommand]
    private void SelectLocation(int? location) => _location = location;

    /// <summary>
    /// Blank or whitespace video becomes null; text is split on CR and LF with empty pieces
    /// dropped, so "a\r\n\r\nb" gives two lines; Time is the picked day at midnight plus the picked
    /// time of day.
    /// </summary>
    [RelayCommand]
    private void StartSimulation() => _windows.ShowScreen(SelectedStyle!.Style!, new SimulationSession
    {
        Station = _station,
        Platform = _platform,
        TicketCheck = _ticketCheck,
        Location = _location,
        Video = string.IsNullOrWhiteSpace(Video) ? null : Video,
        TextLines = [.. Text.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries)],
        Time = SelectedDate.Date + SelectedTime
    });
}
