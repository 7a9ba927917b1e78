using System;
using System.Data.SQLite;

namespace SQLiteUtility
{
    /// <summary>
    /// Runs SQL against the usage database, DataUsage.db in the working directory. names[i] is
    /// given the value values[i]; either array may be null for a query without parameters.
    /// </summary>
    public static class DBUtility
    {
        private const string ConnectionString = "Data Source=DataUsage.db";

        /// <summary>
        /// Hands the query's reader to read and returns what read returns.
        /// </summary>
        public static object ExecuteQuery(string query, string[] names, string[] values, Func<SQLiteDataReader, object> read)
        {
            using (var connection = new SQLiteConnection(ConnectionString))
            using (var command = CreateCommand(connection, query, names, values))
            using (var reader = command.ExecuteReader())
            {
                return read(reader);
            }
        }

        public static void ExecuteQueryForUpdate(string query, string[] names, string[] values)
        {
            using (var connection = new SQLiteConnection(ConnectionString))
            using (var command = CreateCommand(connection, query, names, values))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Opens the connection and gives the query's command, its parameters bound.
        /// </summary>
        private static SQLiteCommand CreateCommand(SQLiteConnection connection, string query, string[] names, string[] values)
        {
            connection.Open();
            var command = new SQLiteCommand(query, connection);
            for (int i = 0; names != null && values != null && i < names.Length; i++)
            {
                command.Parameters.AddWithValue(names[i], values[i]);
            }
            return command;
        }
    }
}
