// Every test that lets the product touch the user data folder (ApplicationData/BarcodeAssistApp)
// joins this one collection, so the process-wide XDG_CONFIG_HOME is never changed by two tests at
// once. Under Mono, Environment.GetFolderPath(ApplicationData) reads XDG_CONFIG_HOME on each call.
[CollectionDefinition(Name)]
public sealed class UserDataFolder
{
    public const string Name = "User data folder";

    /// <summary>Points ApplicationData at a fresh temporary folder for one test.</summary>
    public sealed class Scope : IDisposable
    {
        private readonly string? _previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "ba-lib-" + Guid.NewGuid().ToString("N"));

        public Scope()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
            // Guard: if the runtime ever cached the folder, the tests would write the real one.
            Assert.Equal(Root, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previous);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
