using System;
using System.Diagnostics;
using System.IO;

namespace BarcodeAssistSetUpHelper
{
    internal class Program
    {
        // Invoked by the installer with a single argument:
        //   "uninstall": run BEFORE the installer removes the app folder.
        //   "install":   run AFTER the installer has finished copying files.
        static int Main(string[] args)
        {
            // An unrecognised argument is also ignored silently, further down.
            if (args.Length != 1)
            {
                return 0;
            }

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string liveFolder = Path.Combine(appDataFolder, "BarcodeAssistApp");

            try
            {
                if (string.Equals(args[0], "uninstall", StringComparison.OrdinalIgnoreCase))
                {
                    if (Directory.Exists(liveFolder))
                    {
                        ArchiveFolder(liveFolder);
                    }
                }
                else if (string.Equals(args[0], "install", StringComparison.OrdinalIgnoreCase))
                {
                    RestoreLocalDbFromArchive(appDataFolder, liveFolder);
                }

                return 0;
            }
            catch (Exception ex)
            {
                // A bad argument still reaches here, because args.Length is exactly 1 in this
                // path.
                WriteEventLogEntry(
                    $"BarcodeAssist {args[0]} helper failed: {ex}",
                    EventLogEntryType.Error);

                // A nonzero exit reports the failure to the installer. A wrong argument count or
                // an unknown verb returns 0 and does nothing.
                return 1;
            }
        }

        // Uninstall: rename the user data folder to a dated archive name. An
        // archive already made on the same day is first moved aside to a
        // time-stamped name.
        static void ArchiveFolder(string liveFolder)
        {
            // The date is local and in ddMMyyyy form, for example BarcodeAssistApp_05032024.
            // FindMostRecentDatedArchive parses this exact format, so the two must change
            // together.
            string baseArchive = $"{liveFolder}_{DateTime.Now:ddMMyyyy}";
            if (Directory.Exists(baseArchive))
            {
                // The existing same-day archive is moved aside first, so baseArchive is always
                // free for the live folder. MakeUnique appends _1, _2 and so on if that second is
                // also taken.
                string unique = MakeUnique($"{baseArchive}_{DateTime.Now:HHmmss}");
                Directory.Move(baseArchive, unique);
            }

            Directory.Move(liveFolder, baseArchive);

            WriteEventLogEntry(
                $"Uninstall: renamed user data folder '{liveFolder}' to '{baseArchive}'.",
                EventLogEntryType.Information);
        }

        // Install: if there is no live LocalDb but a dated archive exists, restore
        // by copying the archived LocalDb back into place. The archived copy is
        // kept in place too, so it remains available to restore again later.
        static void RestoreLocalDbFromArchive(string appDataFolder, string liveFolder)
        {
            string liveLocalDb = Path.Combine(liveFolder, "LocalDb");
            if (Directory.Exists(liveLocalDb))
            {
                // A live database already exists; never overwrite it.
                return;
            }

            string archive = FindMostRecentDatedArchive(appDataFolder);
            // Null means no directory matched the strict name and date format.
            if (archive == null)
            {
                return;
            }

            string sourceLocalDb = Path.Combine(archive, "LocalDb");
            if (!Directory.Exists(sourceLocalDb))
            {
                return;
            }

            // LocalDb is absent at this point, but the live folder itself may or may not exist.
            // CreateDirectory does nothing if it is already there.
            Directory.CreateDirectory(liveFolder);
            // The copy goes to a side folder and is moved into place only when complete, so a
            // copy that fails partway leaves no LocalDb that a later install takes for live.
            string partialLocalDb = liveLocalDb + "_partial";
            CopyDirectory(sourceLocalDb, partialLocalDb);
            Directory.Move(partialLocalDb, liveLocalDb);

            WriteEventLogEntry(
                $"Install: restored LocalDb by copying '{sourceLocalDb}' to '{liveLocalDb}'.",
                EventLogEntryType.Information);
        }

        // Finds dated archives named BarcodeAssistApp_ddMMyyyy and returns the most
        // recent one, ignoring any _HHmmss suffixed variants.
        static string FindMostRecentDatedArchive(string appDataFolder)
        {
            string prefix = "BarcodeAssistApp_";
            DateTime best = DateTime.MinValue;
            string bestPath = null;

            foreach (string dir in Directory.GetDirectories(appDataFolder, prefix + "*"))
            {
                string suffix = Path.GetFileName(dir).Substring(prefix.Length);
                // The length check drops time-stamped variants such as
                // BarcodeAssistApp_05032024_101530. It also drops MakeUnique results, so only
                // plain ddMMyyyy archives are candidates.
                if (suffix.Length != 8 ||
                    !DateTime.TryParseExact(
                        suffix,
                        "ddMMyyyy",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None,
                        out DateTime parsed))
                {
                    continue;
                }

                // Using >= rather than > means that among folders parsing to the same date, the
                // last one enumerated wins. That order comes from the file system and is not
                // sorted.
                if (parsed >= best)
                {
                    best = parsed;
                    bestPath = dir;
                }
            }

            return bestPath;
        }

        static void CopyDirectory(string sourceDir, string destDir)
        {
            Directory.CreateDirectory(destDir);

            foreach (string file in Directory.GetFiles(sourceDir))
            {
                // Overwrite only matters if a file is copied into a folder that already holds it.
                // Files left in the partial copy by an earlier failed copy are then replaced
                // instead of causing an exception.
                File.Copy(file, Path.Combine(destDir, Path.GetFileName(file)), overwrite: true);
            }

            foreach (string dir in Directory.GetDirectories(sourceDir))
            {
                CopyDirectory(dir, Path.Combine(destDir, Path.GetFileName(dir)));
            }
        }

        static string MakeUnique(string path)
        {
            string candidate = path;
            int suffix = 1;
            while (Directory.Exists(candidate))
            {
                candidate = $"{path}_{suffix}";
                suffix++;
            }
            return candidate;
        }

        // Best-effort logging: failure to write must never fail the helper,
        // so swallow all exceptions here.
        static void WriteEventLogEntry(string message, EventLogEntryType type)
        {
            try
            {
                const string source = "BarcodeAssist Setup";
                // Checking for or creating a source can need administrator rights. If that fails,
                // the catch below hides it, and the entry is lost.
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, "Application");
                }

                EventLog.WriteEntry(source, message, type);
            }
            catch
            {
                // Swallow; see above.
            }
        }
    }
}
