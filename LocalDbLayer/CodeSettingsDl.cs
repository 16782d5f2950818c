/*
 * Persists a single set of code generation and printing preferences in its own local SQLite file.
 * The table holds at most one row, under Id 1: SaveCodeSettings inserts it the first time and
 * overwrites it in place afterwards, and GetCodeSettings reads that row back. Each call opens a
 * fresh connection and creates the table if missing. Values are stored the same way as in the
 * activity log, with enums as names and the label flag as 1 or 0.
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
    public class CodeSettingsDl : ICodeSettingsDl
    {
        /// <summary>
        /// Fixed key of the only settings row; both the read and the upsert use it, so there is
        /// never more than one row.
        /// </summary>
        private const int SettingsRowId = 1;
        private readonly ILogger _logger;
        private readonly string _connectionString;

        public CodeSettingsDl()
        {
            _logger = Log.ForContext<CodeSettingsDl>();
            _connectionString = BuildConnectionString();
        }

        /// <summary>
        /// Returns null both when no settings have been saved yet and when reading fails, for
        /// example when a stored enum name no longer parses; callers cannot tell the two cases
        /// apart.
        /// </summary>
        public CodeSettings? GetCodeSettings()
        {
            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                {
                    connection.Open();
                    EnsureTableExists(connection);

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT Domain, BarcodeType, Symbology, ImageFormat, QRCodeMode, IncludeLabel, LabelSizeName, PrintStrategy, PrintOffsetX, PrintOffsetY, PrintCopies FROM CodeSettings WHERE Id = @Id";
                        command.Parameters.AddWithValue("@Id", SettingsRowId);

                        using (var reader = command.ExecuteReader())
                        {
                            // An empty result means settings were never saved.
                            if (!reader.Read())
                            {
                                return null;
                            }

                            // Ordinals follow the SELECT list; PrintCopies is read as a 64-bit
                            // integer and narrowed to int.
                            return new CodeSettings
                            {
                                Domain = Enum.Parse<IndustryDomain>(reader.GetString(0)),
                                BarcodeType = Enum.Parse<BarcodeType>(reader.GetString(1)),
                                Symbology = Enum.Parse<BarcodeSymbology>(reader.GetString(2)),
                                ImageFormat = Enum.Parse<OutputImageFormat>(reader.GetString(3)),
                                QRCodeMode = Enum.Parse<QRCodeMode>(reader.GetString(4)),
                                IncludeLabel = reader.GetInt64(5) != 0,
                                LabelSizeName = reader.GetString(6),
                                PrintStrategy = Enum.Parse<PrintStrategyType>(reader.GetString(7)),
                                PrintOffsetX = (decimal)reader.GetDouble(8),
                                PrintOffsetY = (decimal)reader.GetDouble(9),
                                PrintCopies = (int)reader.GetInt64(10)
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while getting code settings. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                return null;
            }
        }

        /// <summary>
        /// Upserts the single row: on the first save the INSERT succeeds, and on later saves the Id
        /// conflict turns it into an UPDATE that copies every column from the excluded (proposed)
        /// row. Failures are logged and rethrown.
        /// </summary>
        public void SaveCodeSettings(CodeSettings settings)
        {
            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                {
                    connection.Open();
                    EnsureTableExists(connection);

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = @"INSERT INTO CodeSettings(Id, Domain, BarcodeType, Symbology, ImageFormat, QRCodeMode, IncludeLabel, LabelSizeName, PrintStrategy, PrintOffsetX, PrintOffsetY, PrintCopies, UpdatedDate)
                            VALUES(@Id, @Domain, @BarcodeType, @Symbology, @ImageFormat, @QRCodeMode, @IncludeLabel, @LabelSizeName, @PrintStrategy, @PrintOffsetX, @PrintOffsetY, @PrintCopies, @UpdatedDate)
                            ON CONFLICT(Id) DO UPDATE SET Domain = excluded.Domain, BarcodeType = excluded.BarcodeType, Symbology = excluded.Symbology, ImageFormat = excluded.ImageFormat, QRCodeMode = excluded.QRCodeMode, IncludeLabel = excluded.IncludeLabel, LabelSizeName = excluded.LabelSizeName, PrintStrategy = excluded.PrintStrategy, PrintOffsetX = excluded.PrintOffsetX, PrintOffsetY = excluded.PrintOffsetY, PrintCopies = excluded.PrintCopies, UpdatedDate = excluded.UpdatedDate";
                        command.Parameters.AddWithValue("@Id", SettingsRowId);
                        command.Parameters.AddWithValue("@Domain", settings.Domain.ToString());
                        command.Parameters.AddWithValue("@BarcodeType", settings.BarcodeType.ToString());
                        command.Parameters.AddWithValue("@Symbology", settings.Symbology.ToString());
                        command.Parameters.AddWithValue("@ImageFormat", settings.ImageFormat.ToString());
                        command.Parameters.AddWithValue("@QRCodeMode", settings.QRCodeMode.ToString());
                        command.Parameters.AddWithValue("@IncludeLabel", settings.IncludeLabel ? 1 : 0);
                        // A null label size name is saved as empty text, so it reads back as an
                        // empty string rather than null.
                        command.Parameters.AddWithValue("@LabelSizeName", settings.LabelSizeName ?? string.Empty);
                        command.Parameters.AddWithValue("@PrintStrategy", settings.PrintStrategy.ToString());
                        command.Parameters.AddWithValue("@PrintOffsetX", settings.PrintOffsetX);
                        command.Parameters.AddWithValue("@PrintOffsetY", settings.PrintOffsetY);
                        command.Parameters.AddWithValue("@PrintCopies", settings.PrintCopies);
                        // Records the local time of the save; GetCodeSettings does not read this
                        // column back.
                        command.Parameters.AddWithValue("@UpdatedDate", DateTime.Now);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while saving code settings. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// Id is INTEGER PRIMARY KEY without AUTOINCREMENT, which is enough for the ON CONFLICT(Id)
        /// target because the code always supplies Id 1.
        /// </summary>
        private static void EnsureTableExists(SqliteConnection connection)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "CREATE TABLE IF NOT EXISTS CodeSettings(Id INTEGER PRIMARY KEY, Domain TEXT, BarcodeType TEXT, Symbology TEXT, ImageFormat TEXT, QRCodeMode TEXT, IncludeLabel INTEGER, LabelSizeName TEXT, PrintStrategy TEXT, PrintOffsetX REAL, PrintOffsetY REAL, PrintCopies INTEGER, UpdatedDate DATETIME)";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same layout as the other local stores but in a separate folder and file, so settings
        /// live in a database of their own.
        /// </summary>
        private static string BuildConnectionString()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BarcodeAssistApp", "LocalDb", "CodeSettings");

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            string dbPath = Path.Combine(folder, "CodeSettings.db");
            return $"Data Source={dbPath}";
        }
    }
}
