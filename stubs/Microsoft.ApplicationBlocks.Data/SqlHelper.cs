// Stand-in for Microsoft.ApplicationBlocks.Data.SqlHelper (the Microsoft Data Access Application
// Block), which no package registry serves. Only the static overloads that
// FenlaNor.DataAccess.DataBaseHelper calls are here. The work is handed to Npgsql (PostgreSQL):
// a procedure name is run as "SELECT * FROM "Name"($1, ..., $n)", the values of the callers'
// SqlParameter objects bound by position (their names are ignored). The connection string is the
// caller's, in Npgsql's syntax.
using System;
using System.Data;
using System.Data.SqlClient;
using Npgsql;
using NpgsqlTypes;

namespace Microsoft.ApplicationBlocks.Data
{
    /// <summary>
    /// Runs procedures and statements against PostgreSQL for the data access layer.
    /// </summary>
    public sealed class SqlHelper
    {
        private SqlHelper()
        {
        }

        #region ExecuteNonQuery

        /// <summary>
        /// Runs a command and returns the number of rows affected.
        /// For CommandType.StoredProcedure the parameter values are bound by position.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(connectionString, commandType, commandText, null);
        }

        /// <summary>
        /// Runs a command with parameters and returns the number of rows affected.
        /// For CommandType.StoredProcedure the parameter values are bound by position.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (NpgsqlConnection connection = Open(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Not available over Npgsql: a SqlTransaction cannot carry a PostgreSQL connection.
        /// </summary>
        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            throw new NotSupportedException("SqlHelper.ExecuteNonQuery(SqlTransaction, ...) is not supported: the data layer runs on PostgreSQL through Npgsql, and a SqlTransaction cannot be used there.");
        }

        #endregion

        #region ExecuteDataset

        /// <summary>
        /// Runs a procedure with the given values (bound by position) and returns its result as a DataSet with one table.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
        {
            return Fill(connectionString, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Runs a command without parameters and returns its result as a DataSet with one table.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            return Fill(connectionString, commandType, commandText, null);
        }

        #endregion

        #region ExecuteScalar

        /// <summary>
        /// Runs a procedure with the given values (bound by position) and returns the first cell, or null when there are no rows.
        /// </summary>
        public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
        {
            return Scalar(connectionString, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Runs a command without parameters and returns the first cell, or null when there are no rows.
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            return Scalar(connectionString, commandType, commandText, null);
        }

        /// <summary>
        /// Not available over Npgsql: a SqlTransaction cannot carry a PostgreSQL connection.
        /// </summary>
        public static object ExecuteScalar(SqlTransaction transaction, string spName, params object[] parameterValues)
        {
            throw new NotSupportedException("SqlHelper.ExecuteScalar(SqlTransaction, ...) is not supported: the data layer runs on PostgreSQL through Npgsql, and a SqlTransaction cannot be used there.");
        }

        #endregion

        #region ExecuteReader

        /// <summary>
        /// Not available over Npgsql: a SqlDataReader can only be produced by SQL Server's provider.
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            throw new NotSupportedException("SqlHelper.ExecuteReader is not supported: the data layer runs on PostgreSQL through Npgsql, which cannot produce a SqlDataReader. Use ExecuteDataset.");
        }

        #endregion

        #region Private helpers

        private static DataSet Fill(string connectionString, CommandType commandType, string commandText, object[] values)
        {
            using (NpgsqlConnection connection = Open(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, commandType, commandText, values))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
            {
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        private static object Scalar(string connectionString, CommandType commandType, string commandText, object[] values)
        {
            using (NpgsqlConnection connection = Open(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, commandType, commandText, values))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                // A function returning void yields one row holding a void value: that is "no result", as
                // a SQL Server procedure without a SELECT gives.
                if (reader.FieldCount == 0 || !reader.Read() || reader.GetDataTypeName(0) == "void")
                {
                    return null;
                }
                return reader.GetValue(0);
            }
        }

        private static NpgsqlConnection Open(string connectionString)
        {
            if (connectionString == null || connectionString.Length == 0)
            {
                throw new ArgumentNullException("connectionString");
            }
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Builds the command. A procedure becomes SELECT * FROM "Name"($1..$n), the values taken in order;
        /// text is run as given.
        /// </summary>
        private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, CommandType commandType, string commandText, object[] values)
        {
            if (commandText == null || commandText.Length == 0)
            {
                throw new ArgumentNullException("commandText");
            }
            int count = values == null ? 0 : values.Length;
            string sql;
            switch (commandType)
            {
                case CommandType.StoredProcedure:
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    builder.Append("SELECT * FROM \"").Append(commandText.Replace("\"", "\"\"")).Append("\"(");
                    for (int i = 1; i <= count; i++)
                    {
                        if (i > 1)
                        {
                            builder.Append(", ");
                        }
                        builder.Append('$').Append(i);
                    }
                    builder.Append(')');
                    sql = builder.ToString();
                    break;
                case CommandType.Text:
                    sql = commandText;
                    break;
                default:
                    throw new NotSupportedException("SqlHelper: CommandType." + commandType + " is not supported.");
            }

            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < count; i++)
            {
                command.Parameters.Add(ToNpgsqlParameter(values[i]));
            }
            return command;
        }

        /// <summary>
        /// Makes a positional (unnamed) parameter from a caller's value or SqlParameter.
        /// char goes as text, null as DBNull, DateTime as timestamp without time zone.
        /// </summary>
        private static NpgsqlParameter ToNpgsqlParameter(object value)
        {
            IDataParameter dataParameter = value as IDataParameter;
            if (dataParameter != null)
            {
                value = dataParameter.Value;
            }

            NpgsqlParameter parameter = new NpgsqlParameter();
            if (value == null || value is DBNull)
            {
                parameter.Value = DBNull.Value;
            }
            else if (value is char)
            {
                parameter.NpgsqlDbType = NpgsqlDbType.Text;
                parameter.Value = value.ToString();
            }
            else if (value is DateTime)
            {
                parameter.NpgsqlDbType = NpgsqlDbType.Timestamp;
                parameter.Value = DateTime.SpecifyKind((DateTime)value, DateTimeKind.Unspecified);
            }
            else
            {
                parameter.Value = value;
            }
            return parameter;
        }

        #endregion
    }
}
