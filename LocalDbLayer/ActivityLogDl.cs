/*
 * Stores and queries a log of generation and print activity in a local SQLite file, one row per
 * ActivityLogEntry. Each public method opens its own connection from the connection string built
 * once in the constructor, creates the ActivityLog table if it is missing, runs one parameterized
 * statement and disposes everything before returning. Enums are written as their names and
 * booleans as 1 or 0, and the read path parses them back by column position, so the INSERT, SELECT
 * and CREATE TABLE column lists must be kept in step. Write and delete failures are logged and
 * rethrown, while read failures are logged and swallowed.
 */
using BusinessEntity.Enums;
using BusinessEntity.Models.UI;
using LocalDbLayer.Interfaces;
using Microsoft.Data.Sqlite;
using Serilog;
using System.Data;
using System.IO;
using Utility;

namespace LocalDbLayer
{
    public class ActivityLogDl : IActivityLogDl
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Points at a database file under the user's roaming application data folder; it is fixed
        /// for the life of the instance and is the only state the methods share.
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// The connection string is built eagerly, so constructing this class creates the database
        /// folder on disk even if no method is ever called.
        /// </summary>
        public ActivityLogDl()
        {
            _logger = Log.ForContext<ActivityLogDl>();
            _connectionString = BuildConnectionString();
        }

        /// <summary>
        /// Appends one entry; Id is left to AUTOINCREMENT, so any Id already set on the entry is
        /// not used. Any exception is logged and rethrown, so the caller learns the row was not
        /// written.
        /// </summary>
        public void AddActivityEntry(ActivityLogEntry entry)
        {
            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                {
                    connection.Open();
                    // Runs on every call so that the first write to a fresh database file creates
                    // the table rather than failing.
                    EnsureTableExists(connection);

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = @"INSERT INTO ActivityLog(Mode, Action, Domain, ItemCode, ItemName, ItemCount, BarcodeType, Symbology, ImageFormat, QRCodeMode, IncludeLabel, LabelSizeName, PrintStrategy, PrintOffsetX, PrintOffsetY, PrintCopies, OutputDirectory, BatchFileName, BatchFilePath, ItemDetailsJson, Status, StatusComment, CreatedBy, CreatedDate) VALUES(@Mode, @Action, @Domain, @ItemCode, @ItemName, @ItemCount, @BarcodeType, @Symbology, @ImageFormat, @QRCodeMode, @IncludeLabel, @LabelSizeName, @PrintStrategy, @PrintOffsetX, @PrintOffsetY, @PrintCopies, @OutputDirectory, @BatchFileName, @BatchFilePath, @ItemDetailsJson, @Status, @StatusComment, @CreatedBy, @CreatedDate)";
                        // Enum values are stored by name and GetActivity parses these names back,
                        // so renaming an enum member makes older rows unreadable.
                        command.Parameters.AddWithValue("@Mode", entry.Mode.ToString());
                        command.Parameters.AddWithValue("@Action", entry.Action.ToString());
                        command.Parameters.AddWithValue("@Domain", entry.Domain.ToString());
                        // Null strings are stored as empty strings, which keeps these columns free
                        // of NULL so the GetString calls in GetActivity do not meet DBNull for
                        // rows written here.
                        command.Parameters.AddWithValue("@ItemCode", entry.ItemCode ?? string.Empty);
                        command.Parameters.AddWithValue("@ItemName", entry.ItemName ?? string.Empty);
                        command.Parameters.AddWithValue("@ItemCount", entry.ItemCount);
                        command.Parameters.AddWithValue("@BarcodeType", entry.BarcodeType.ToString());
                        command.Parameters.AddWithValue("@Symbology", entry.Symbology.ToString());
                        command.Parameters.AddWithValue("@ImageFormat", entry.ImageFormat.ToString());
                        command.Parameters.AddWithValue("@QRCodeMode", entry.QRCodeMode.ToString());
                        // SQLite has no boolean type; the flag is stored as 1 or 0 and read back
                        // as true when non-zero.
                        command.Parameters.AddWithValue("@IncludeLabel", entry.IncludeLabel ? 1 : 0);
                        command.Parameters.AddWithValue("@LabelSizeName", entry.LabelSizeName ?? string.Empty);
                        command.Parameters.AddWithValue("@PrintStrategy", entry.PrintStrategy.ToString());
                        // The decimal offsets go into REAL columns and come back through GetDouble
                        // before being cast to decimal, so they round-trip through floating point.
                        command.Parameters.AddWithValue("@PrintOffsetX", entry.PrintOffsetX);
                        command.Parameters.AddWithValue("@PrintOffsetY", entry.PrintOffsetY);
                        command.Parameters.AddWithValue("@PrintCopies", entry.PrintCopies);
                        command.Parameters.AddWithValue("@OutputDirectory", entry.OutputDirectory ?? string.Empty);
                        command.Parameters.AddWithValue("@BatchFileName", entry.BatchFileName ?? string.Empty);
                        command.Parameters.AddWithValue("@BatchFilePath", entry.BatchFilePath ?? string.Empty);
                        command.Parameters.AddWithValue("@ItemDetailsJson", entry.ItemDetailsJson ?? string.Empty);
                        command.Parameters.AddWithValue("@Status", entry.Status ?? string.Empty);
                        command.Parameters.AddWithValue("@StatusComment", entry.StatusComment ?? string.Empty);
                        command.Parameters.AddWithValue("@CreatedBy", entry.CreatedBy ?? string.Empty);
                        command.Parameters.AddWithValue("@CreatedDate", entry.CreatedDate);

                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while adding generation activity entry. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns up to maxRows entries whose CreatedDate lies between fromDate and toDate, both
        /// ends inclusive, newest first; for example 1500 matching rows with the default maxRows of
        /// 1000 yield the 1000 most recent. On any failure the error is logged and the list is
        /// returned as filled so far, which may be empty or partial, instead of throwing.
        /// </summary>
        public List<ActivityLogEntry> GetActivity(DateTime fromDate, DateTime toDate, int maxRows = 1000)
        {
            var entries = new List<ActivityLogEntry>();

            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                {
                    connection.Open();
                    EnsureTableExists(connection);

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT Id, Mode, Action, Domain, ItemCode, ItemName, ItemCount, BarcodeType, Symbology, ImageFormat, QRCodeMode, IncludeLabel, LabelSizeName, PrintStrategy, PrintOffsetX, PrintOffsetY, PrintCopies, OutputDirectory, BatchFileName, BatchFilePath, ItemDetailsJson, Status, StatusComment, CreatedBy, CreatedDate FROM ActivityLog WHERE CreatedDate >= @FromDate AND CreatedDate <= @ToDate ORDER BY CreatedDate DESC LIMIT @MaxRows";
                        // The bounds are bound as DateTime parameters in the same way CreatedDate
                        // is bound at insert, so the comparison works on values stored in the same
                        // form.
                        command.Parameters.AddWithValue("@FromDate", fromDate);
                        command.Parameters.AddWithValue("@ToDate", toDate);
                        command.Parameters.AddWithValue("@MaxRows", maxRows);

                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Column ordinals here follow the SELECT list exactly, so adding
                                // or reordering a column means changing both. Enum.Parse throws on
                                // a name no longer in the enum, which ends the loop through the
                                // catch below.
                                entries.Add(new ActivityLogEntry
                                {
                                    Id = reader.GetInt32(0),
                                    Mode = Enum.Parse<ActivityMode>(reader.GetString(1)),
                                    Action = Enum.Parse<ActivityAction>(reader.GetString(2)),
                                    Domain = Enum.Parse<IndustryDomain>(reader.GetString(3)),
                                    ItemCode = reader.GetString(4),
                                    ItemName = reader.GetString(5),
                                    ItemCount = reader.GetInt32(6),
                                    BarcodeType = Enum.Parse<BarcodeType>(reader.GetString(7)),
                                    Symbology = Enum.Parse<BarcodeSymbology>(reader.GetString(8)),
                                    ImageFormat = Enum.Parse<OutputImageFormat>(reader.GetString(9)),
                                    QRCodeMode = Enum.Parse<QRCodeMode>(reader.GetString(10)),
                                    IncludeLabel = reader.GetInt64(11) != 0,
                                    LabelSizeName = reader.GetString(12),
                                    PrintStrategy = Enum.Parse<PrintStrategyType>(reader.GetString(13)),
                                    PrintOffsetX = (decimal)reader.GetDouble(14),
                                    PrintOffsetY = (decimal)reader.GetDouble(15),
                                    PrintCopies = reader.GetInt32(16),
                                    OutputDirectory = reader.GetString(17),
                                    BatchFileName = reader.GetString(18),
                                    BatchFilePath = reader.GetString(19),
                                    ItemDetailsJson = reader.GetString(20),
                                    Status = reader.GetString(21),
                                    StatusComment = reader.GetString(22),
                                    CreatedBy = reader.GetString(23),
                                    CreatedDate = reader.GetDateTime(24)
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while getting generation activity. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
            }

            return entries;
        }

        /// <summary>
        /// Removes entries with CreatedDate strictly before cutoffDate, so a row stamped exactly at
        /// the cutoff is kept, and returns the number of rows deleted. Errors are logged and
        /// rethrown.
        /// </summary>
        public int DeleteOlderThan(DateTime cutoffDate)
        {
            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                {
                    connection.Open();
                    EnsureTableExists(connection);

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "DELETE FROM ActivityLog WHERE CreatedDate < @CutoffDate";
                        command.Parameters.AddWithValue("@CutoffDate", cutoffDate);

                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while deleting old generation activity entries. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// CREATE TABLE IF NOT EXISTS does nothing once the table exists; it does not alter an
        /// existing table, so columns added to this statement do not appear in database files
        /// created earlier.
        /// </summary>
        private static void EnsureTableExists(SqliteConnection connection)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "CREATE TABLE IF NOT EXISTS ActivityLog(Id INTEGER PRIMARY KEY AUTOINCREMENT, Mode TEXT, Action TEXT, Domain TEXT, ItemCode TEXT, ItemName TEXT, ItemCount INTEGER, BarcodeType TEXT, Symbology TEXT, ImageFormat TEXT, QRCodeMode TEXT, IncludeLabel INTEGER, LabelSizeName TEXT, PrintStrategy TEXT, PrintOffsetX REAL, PrintOffsetY REAL, PrintCopies INTEGER, OutputDirectory TEXT, BatchFileName TEXT, BatchFilePath TEXT, ItemDetailsJson TEXT, Status TEXT, StatusComment TEXT, CreatedBy TEXT, CreatedDate DATETIME)";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The folder is created when absent because SQLite creates the database file on open but
        /// not missing parent directories.
        /// </summary>
        private static string BuildConnectionString()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BarcodeAssistApp", "LocalDb", "ActivityLog");

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            string dbPath = Path.Combine(folder, "ActivityLog.db");
            return $"Data Source={dbPath}";
        }
    }
}
