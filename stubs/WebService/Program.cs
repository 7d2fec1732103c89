// Stand-in for the timetable web service and the plugin repository that the app asks over HTTP.
// It computes its answers from data/trains.json and serves the folder repository/ (index.json,
// packages/{id}.zip, icons/{id}.png). Start: dotnet run --project stubs/WebService -- --urls http://127.0.0.1:5080
using System.Text.Json;
using Microsoft.Extensions.FileProviders;

StubServer.Build(args).Run();

public record Stop(string Station, string? Arrival, string? Departure);

public record Train(string Number, List<Stop> Timetable);

public static class StubServer
{
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var root = app.Environment.ContentRootPath;
        var trains = JsonSerializer.Deserialize<List<Train>>(
            File.ReadAllText(Path.Combine(root, "data", "trains.json")), JsonSerializerOptions.Web)!;

        // The trains that call at a station; a station that no train calls at is unknown.
        app.MapGet("/stations/{name}/trains", (string name) =>
            trains.Where(t => t.Timetable.Any(s => s.Station == name)).ToList() is { Count: > 0 } calling
                ? Results.Ok(calling)
                : Results.NotFound());
        app.MapGet("/trains/{number}", (string number) =>
            trains.Find(t => t.Number == number) is { } train ? Results.Ok(train) : Results.NotFound());

        app.UseStaticFiles(new StaticFileOptions
        {
            FileProvider = new PhysicalFileProvider(Path.Combine(root, "repository")),
            RequestPath = "/repository"
        });
        return app;
    }
}
