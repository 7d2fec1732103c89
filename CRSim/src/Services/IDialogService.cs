using CRSim.Core.Models;
using Microsoft.UI.Xaml;

namespace CRSim.Services;

/// <summary>The app's dialogs. Cancel, or an empty required field, gives null (false for a confirmation).</summary>
public interface IDialogService
{
    /// <summary>Set by the pages once they are in the visual tree.</summary>
    XamlRoot? XamlRoot { get; set; }

    Task ShowMessageAsync(string title, string message);

    Task<bool> ConfirmAsync(string title, string message);

    Task<string?> GetInputAsync(string title);

    Task<Platform?> GetPlatformAsync();

    Task<TicketCheck?> GetTicketCheckAsync(IList<string> waitingAreaNames);

    /// <summary>A new train stop, or the given one edited; ticket checks and platform are chosen from the lists.</summary>
    Task<TrainStop?> GetTrainStopAsync(TrainStop? stop, IList<string> ticketCheckNames, IList<string> platformNames);

    Task<string?> PickOpenFileAsync(params string[] extensions);

    Task<string?> PickSaveFileAsync(string extension, string suggestedName);
}
