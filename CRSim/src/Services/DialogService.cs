/*
 * Every dialog goes through one ContentDialog helper that reports whether the primary button was
 * pressed. Each typed method then checks its dialog's fields and builds a model, or returns null.
 * File pickers are bound to the main window's handle before use.
 */
using CRSim.Core.Models;
using CRSim.Views;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace CRSim.Services;

public class DialogService : IDialogService
{
    /// <summary>
    /// Must be set before any dialog opens, since ContentDialog needs a XamlRoot to show in.
    /// </summary>
    public XamlRoot? XamlRoot { get; set; }

    /// <summary>Shows a dialog; true when its primary button was pressed.</summary>
    private async Task<bool> ShowAsync(string title, object content, string primary, string? close)
    {
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = title,
            Content = content,
            PrimaryButtonText = primary,
            CloseButtonText = close,
            DefaultButton = ContentDialogButton.Primary
        };
        // Any result other than the primary button, such as Cancel, gives false.
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>
    /// There is no close button, and the bool result is dropped because a message only needs
    /// acknowledging.
    /// </summary>
    public Task ShowMessageAsync(string title, string message) => ShowAsync(title, new MessageDialog(message), "OK", null);

    public Task<bool> ConfirmAsync(string title, string message) => ShowAsync(title, message, "Yes", "No");

    public async Task<string?> GetInputAsync(string title)
    {
        var content = new InputDialog();
        // The && checks the text only after OK; the returned text is trimmed.
        return await ShowAsync(title, content, "OK", "Cancel") && !string.IsNullOrWhiteSpace(content.InputText)
            ? content.InputText.Trim()
            : null;
    }

    public async Task<Platform?> GetPlatformAsync()
    {
        var content = new PlatformDialog();
        // A NaN length gives null. Otherwise the length is truncated toward zero, so 12.7 becomes
        // 12.
        return await ShowAsync("Platform", content, "OK", "Cancel") && !string.IsNullOrWhiteSpace(content.PlatformName) && !double.IsNaN(content.PlatformLength)
            ? new Platform { Name = content.PlatformName.Trim(), Length = (int)content.PlatformLength }
            : null;
    }

    public async Task<TicketCheck?> GetTicketCheckAsync(IList<string> waitingAreaNames)
    {
        var content = new TicketCheckDialog(waitingAreaNames);
        // Both a chosen waiting area and a non-blank name are required.
        return await ShowAsync("Ticket check", content, "OK", "Cancel") && content.WaitingAreaName is string waitingArea && !string.IsNullOrWhiteSpace(content.TicketCheckName)
            ? new TicketCheck { Name = content.TicketCheckName.Trim(), WaitingAreaName = waitingArea }
            : null;
    }

    public async Task<TrainStop?> GetTrainStopAsync(TrainStop? stop, IList<string> ticketCheckNames, IList<string> platformNames)
    {
        var content = new TrainStopDialog(stop, ticketCheckNames, platformNames);
        // Only the number is checked here; the dialog itself builds the stop.
        return await ShowAsync("Train stop", content, "OK", "Cancel") && !string.IsNullOrWhiteSpace(content.Number)
            ? content.ToTrainStop()
            : null;
    }

    public async Task<string?> PickOpenFileAsync(params string[] extensions)
    {
        var picker = new FileOpenPicker();
        // A WinUI picker in a desktop app needs the owner window's handle before it can open.
        InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(App.MainWindow));
        foreach (var extension in extensions)
            picker.FileTypeFilter.Add(extension);
        // A cancelled pick gives a null file and so a null path.
        return (await picker.PickSingleFileAsync())?.Path;
    }

    public async Task<string?> PickSaveFileAsync(string extension, string suggestedName)
    {
        var picker = new FileSavePicker { SuggestedFileName = suggestedName };
        InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(App.MainWindow));
        // The single choice is labelled with the extension itself, for example .zip.
        picker.FileTypeChoices.Add(extension, [extension]);
        return (await picker.PickSaveFileAsync())?.Path;
    }
}
