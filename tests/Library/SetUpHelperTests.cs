using System.Diagnostics;

// J13 / J14: BarcodeAssistSetUpHelper.exe run as the installer runs it, with ApplicationData
// ($XDG_CONFIG_HOME under Mono) pointed at a temporary folder in the child process only.
public sealed class SetUpHelperTests : IDisposable
{
    private static readonly string Today = DateTime.Now.ToString("ddMMyyyy");
    private readonly string _appData = Path.Combine(Path.GetTempPath(), "ba-setup-" + Guid.NewGuid().ToString("N"));

    public SetUpHelperTests() => Directory.CreateDirectory(_appData);

    public void Dispose() => Directory.Delete(_appData, true);

    private string Live => Path.Combine(_appData, "BarcodeAssistApp");

    private void Put(string relativeFile, string content)
    {
        var path = Path.Combine(_appData, relativeFile);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, content);
    }

    private string[] Tree() => Directory.GetFileSystemEntries(_appData, "*", SearchOption.AllDirectories)
        .Select(p => p.Substring(_appData.Length + 1) + (File.Exists(p) ? "=" + File.ReadAllText(p) : ""))
        .OrderBy(p => p, StringComparer.Ordinal).ToArray();

    private int Run(params string[] args)
    {
        // A project reference: the exe sits beside this test assembly (CodeBase survives shadow copying).
        var dir = Path.GetDirectoryName(new Uri(typeof(SetUpHelperTests).Assembly.CodeBase).LocalPath)!;
        var argLine = string.Join(" ", new[] { Path.Combine(dir, "BarcodeAssistSetUpHelper.exe") }.Concat(args).Select(a => $"\"{a}\""));
        var start = new ProcessStartInfo("mono", argLine) { UseShellExecute = false };
        start.EnvironmentVariables["XDG_CONFIG_HOME"] = _appData;
        using var process = Process.Start(start)!;
        Assert.True(process.WaitForExit(60000), "helper did not finish");
        return process.ExitCode;
    }

    [Fact]
    public void J13_Uninstall_RenamesDataFolderToTodaysArchive()
    {
        Put("BarcodeAssistApp/LocalDb/ActivityLog/ActivityLog.db", "live");

        Assert.Equal(0, Run("uninstall"));

        Assert.False(Directory.Exists(Live));
        Assert.Equal("live", File.ReadAllText(Path.Combine(Live + "_" + Today, "LocalDb", "ActivityLog", "ActivityLog.db")));
    }

    // Rule: an archive made earlier the same day is moved aside to a time-stamped name, not lost.
    [Fact]
    public void Uninstall_MovesSameDayArchiveAside()
    {
        Put("BarcodeAssistApp/LocalDb/a.db", "second");
        Put($"BarcodeAssistApp_{Today}/LocalDb/a.db", "first");

        Assert.Equal(0, Run("UNINSTALL"));

        Assert.Equal("second", File.ReadAllText(Path.Combine(Live + "_" + Today, "LocalDb", "a.db")));
        var aside = Assert.Single(Directory.GetDirectories(_appData, $"BarcodeAssistApp_{Today}_*"));
        Assert.Matches($@"_{Today}_\d{{6}}$", aside);
        Assert.Equal("first", File.ReadAllText(Path.Combine(aside, "LocalDb", "a.db")));
    }

    [Fact]
    public void J14_Install_CopiesLocalDbBackFromNewestDatedArchive_KeepingIt()
    {
        // By date 01022025 is the newest plain archive, though "31012024" sorts after it as text;
        // time-stamped variants are never restored from.
        Put("BarcodeAssistApp_31012024/LocalDb/a.db", "2024");
        Put("BarcodeAssistApp_01022025/LocalDb/a.db", "2025");
        Put("BarcodeAssistApp_01022025/LocalDb/Sub/b.db", "nested");
        Put("BarcodeAssistApp_01022099_101010/LocalDb/a.db", "aside");
        Put("BarcodeAssistApp/Logs/app.log", "log");

        Assert.Equal(0, Run("install"));

        Assert.Equal("2025", File.ReadAllText(Path.Combine(Live, "LocalDb", "a.db")));
        Assert.Equal("nested", File.ReadAllText(Path.Combine(Live, "LocalDb", "Sub", "b.db")));
        Assert.True(File.Exists(Path.Combine(_appData, "BarcodeAssistApp_01022025", "LocalDb", "a.db")));
        Assert.Equal("log", File.ReadAllText(Path.Combine(Live, "Logs", "app.log")));
    }

    // Rule: a live LocalDb is never overwritten by install.
    [Fact]
    public void Install_WithLiveLocalDb_ChangesNothing()
    {
        Put("BarcodeAssistApp/LocalDb/a.db", "live");
        Put("BarcodeAssistApp_01022025/LocalDb/a.db", "archived");
        Put("BarcodeAssistApp_01022025/LocalDb/extra.db", "archived");
        var before = Tree();

        Assert.Equal(0, Run("install"));

        Assert.Equal(before, Tree());
    }

    // Rule: a wrong argument count or an unknown verb exits 0 and does nothing; a failure while
    // archiving (a file already holds today's archive name) exits 1 and leaves the data in place.
    [Theory]
    [InlineData(0, "uninstall", "now")]
    [InlineData(0, "remove")]
    [InlineData(1, "uninstall")]
    public void OtherArguments_AndFailures_LeaveDataInPlace(int exitCode, params string[] args)
    {
        Put("BarcodeAssistApp/LocalDb/a.db", "live");
        if (exitCode == 1) Put($"BarcodeAssistApp_{Today}", "a file, not a folder");
        var before = Tree();

        Assert.Equal(exitCode, Run(args));

        Assert.Equal(before, Tree());
    }
}
