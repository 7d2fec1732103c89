/*
 * Shared helpers for the test classes. They include a dialog service answered from a queue,
 * helpers to make temporary folders and to find the stubs folder and the sample package, and an
 * xUnit fixture. The fixture runs StubServer on a loopback port for tests in the "server"
 * collection.
 */
using CRSim.Core.Models;
using CRSim.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.UI.Xaml;

namespace CRSim.Tests;

/// <summary>Answers the dialogs from a script: each dialog takes the next answer.</summary>
public class ScriptedDialogs : IDialogService
{
    public XamlRoot? XamlRoot { get; set; }
    public Queue<object?> Answers { get; } = new();
    public List<string> Messages { get; } = [];

    /// <summary>
    /// Takes the next answer. A null or mistyped answer gives default: null for reference types,
    /// false for bool. An empty queue throws InvalidOperationException, so every dialog a command
    /// opens needs a queued answer.
    /// </summary>
    private Task<T?> Next<T>() => Task.FromResult(Answers.Dequeue() is T answer ? answer : default);

    public Task ShowMessageAsync(string title, string message)
    {
        // Messages are recorded without taking an answer from the queue.
        Messages.Add(message);
        return Task.CompletedTask;
    }

    public Task<bool> ConfirmAsync(string title, string message) => Next<bool>();
    public Task<string?> GetInputAsync(string title) => Next<string>();
    public Task<Platform?> GetPlatformAsync() => Next<Platform>();
    public Task<TicketCheck?> GetTicketCheckAsync(IList<string> waitingAreaNames) => Next<TicketCheck>();
    public Task<TrainStop?> GetTrainStopAsync(TrainStop? stop, IList<string> ticketCheckNames, IList<string> platformNames) => Next<TrainStop>();
    public Task<string?> PickOpenFileAsync(params string[] extensions) => Next<string>();
    public Task<string?> PickSaveFileAsync(string extension, string suggestedName) => Next<string>();
}

public static class Paths
{
    /// <summary>
    /// Each call creates a new, uniquely named folder under the system temp folder.
    /// </summary>
    public static string NewTempDirectory() => Directory.CreateTempSubdirectory("crsim-tests").FullName;

    /// <summary>stubs/ of this checkout.</summary>
    public static string Stubs { get; } = FindStubs(AppContext.BaseDirectory);

    /// <summary>
    /// Walks up from the test output folder until it reaches a folder that contains a "stubs"
    /// subfolder.
    /// </summary>
    private static string FindStubs(string dir) =>
        Directory.Exists(Path.Combine(dir, "stubs")) ? Path.Combine(dir, "stubs") : FindStubs(Path.GetDirectoryName(dir)!);

    /// <summary>The sample style plugin's package, which its build writes into the stand-in repository.</summary>
    public static string SamplePackage => Path.Combine(Stubs, "WebService", "repository", "packages", "sample-style.zip");
}

/// <summary>The stand-in web service on a free loopback port.</summary>
public sealed class StubServerFixture : IAsyncLifetime
{
    private WebApplication _app = null!;
    public Uri BaseAddress { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        // Port 0 lets the operating system pick a free port, and the content root is the
        // WebService folder under stubs.
        _app = StubServer.Build(["--urls", "http://127.0.0.1:0", "--contentRoot", Path.Combine(Paths.Stubs, "WebService")]);
        await _app.StartAsync();
        // The real port is known only after StartAsync. The trailing slash lets relative request
        // paths resolve beneath this address.
        BaseAddress = new Uri(_app.Urls.First() + "/");
    }

    public async Task DisposeAsync() => await _app.DisposeAsync();
}

/// <summary>
/// Test classes marked with this collection share one fixture instance, so the server starts once
/// for all of them.
/// </summary>
[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<StubServerFixture>;
