using Serilog;
using Serilog.Events;

namespace ServiceLayer.Logging;

/// <summary>
/// Centralises Serilog initialisation for the application.
/// <para>
/// Call <see cref="Configure"/> once at startup,
/// then call <see cref="CloseAndFlush"/> on exit to ensure all buffered log entries are written to disk.
/// </para>
/// <para>
/// Log files are written to
/// <c>%APPDATA%\BarcodeAssistApp\logs\BarcodeAssist-YYYYMMDD.log</c>
/// using a daily rolling schedule; a new file is also started when a file reaches 10 MB.
/// Only the 30 most recent files are kept by Serilog's retention policy.
/// </para>
/// </summary>
public static class AppLogger
{
    /// <summary>
    /// Initialises the global <see cref="Serilog.Log.Logger"/> with a rolling-file sink.
    /// </summary>
    public static void Configure()
    {
        var logDirectory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "BarcodeAssistApp", "logs");
        // The folder must exist before the file sink writes to it, and the call does nothing if it
        // is already there.
        Directory.CreateDirectory(logDirectory);

        // This replaces the global logger, so loggers obtained through Log.ForContext before
        // Configure runs do not write to this file.
        Serilog.Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Debug()
            .MinimumLevel.Override("Microsoft", LogEventLevel.Warning)
            .Enrich.FromLogContext()
            .WriteTo.File(
                path: Path.Combine(logDirectory, "BarcodeAssist-.log"),
                restrictedToMinimumLevel: LogEventLevel.Verbose,
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {SourceContext} - {Message:lj}{NewLine}{Exception}",
                rollingInterval: RollingInterval.Day,
                retainedFileCountLimit: 30,
                fileSizeLimitBytes: 10 * 1024 * 1024,
                rollOnFileSizeLimit: true
            )
            .CreateLogger();

        Serilog.Log.Information("BarcodeAssist application starting. Log directory: {LogDirectory}", logDirectory);
    }

    /// <summary>
    /// Flushes all buffered log entries and shuts down the Serilog pipeline.
    /// Call this in the application's exit handler (e.g., <c>Application.ApplicationExit</c>
    /// in WinForms, or <c>UnhandledException</c>/<c>ApplicationExit</c> events) to prevent
    /// log data loss when the process terminates.
    /// </summary>
    public static void CloseAndFlush()
    {
        // Entries still buffered are lost if the process exits without calling this.
        Serilog.Log.CloseAndFlush();
    }
}
