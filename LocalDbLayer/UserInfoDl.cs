/*
 * Keeps user information as key-value rows in a local SQLite file. AddUserInfo writes one row per
 * dictionary entry, GetUserInfo folds all rows back into a UserInfo object, and DropUserInfo
 * deletes the whole table, which the next add or get recreates empty. Like the other local stores,
 * each call opens its own connection from the connection string built in the constructor.
 */
using BusinessEntity.Interfaces.API;
using LocalDbLayer.Interfaces;
using BusinessEntity.Models.API;
using Microsoft.Data.Sqlite;
using Serilog;
using System.Data;
using Utility;
using System.IO;

namespace LocalDbLayer
{
    public class UserInfoDl : IUserInfoDl
    {
        private readonly Serilog.ILogger _logger;
        private readonly string _connectionString;

        public UserInfoDl()
        {
            _logger = Serilog.Log.ForContext<UserInfoDl>();
            _connectionString = BuildConnectionString();
        }

        /// <summary>
        /// Inserts each pair as a new row without removing earlier ones, so calling this twice with
        /// the same key leaves two rows, and GetUserInfo then keeps whichever of them it reads
        /// last. A null dictionary inserts nothing but still creates the table.
        /// </summary>
        public void AddUserInfo(Dictionary<string, string> userInformations)
        {
            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                {
                    connection.Open();
                    EnsureTableExists(connection);

                    if (userInformations != null)
                    {
                        foreach (var key in userInformations.Keys)
                        {
                            // Each insert runs on its own without a transaction, so if one fails,
                            // rows already inserted stay, and the exception is logged and
                            // rethrown.
                            using (var command = connection.CreateCommand())
                            {
                                command.CommandText = "INSERT INTO UserInfo(Key, Value, CreatedDate) VALUES(@Key, @Value, @CreatedDate)";
                                command.Parameters.AddWithValue("@Key", key);
                                command.Parameters.AddWithValue("@Value", userInformations[key]);
                                command.Parameters.AddWithValue("@CreatedDate", DateTime.Now);
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while adding user information. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns null when the table holds no rows, since the object is created only when the
        /// first row is read. On failure it logs and returns whatever was built so far, which can
        /// be null or hold only some keys.
        /// </summary>
        public IUserInfo GetUserInfo()
        {
            IUserInfo userInfo = null;
            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                {
                    connection.Open();
                    EnsureTableExists(connection);

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT Key, Value FROM UserInfo";
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (userInfo == null)
                                {
                                    userInfo = new UserInfo();
                                }
                                // Assigning through the indexer overwrites any earlier value for
                                // the same key rather than throwing.
                                userInfo.UserInformation[reader.GetString(0)] = reader.GetString(1);
                            }
                            return userInfo;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while getting user information. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                return userInfo;
            }
        }

        /// <summary>
        /// Removes all stored user information by dropping the table; IF EXISTS keeps this from
        /// failing when the table was never created, and EnsureTableExists in the other methods
        /// brings it back on next use.
        /// </summary>
        public void DropUserInfo()
        {
            try
            {
                using (var connection = new SqliteConnection(_connectionString))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "DROP TABLE IF EXISTS UserInfo";
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while dropping user information table. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// The table has no key constraint, which is why duplicate keys can accumulate across calls
        /// to AddUserInfo.
        /// </summary>
        private static void EnsureTableExists(SqliteConnection connection)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "CREATE TABLE IF NOT EXISTS UserInfo(Key TEXT, Value TEXT, CreatedDate DATETIME)";
                command.ExecuteNonQuery();
            }
        }

        private static string BuildConnectionString()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BarcodeAssistApp", "LocalDb", "UserInfo");

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            string dbPath = Path.Combine(folder, "UserInfo.db");
            return $"Data Source={dbPath}";
        }
    }
}
