using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;

namespace Bralerio.Shared.DataAccess
{
    /// <summary>
    /// Data access over one open SQLite connection, with foreign keys on.
    /// </summary>
    public class DataLib
    {
        SqliteConnection connection = null;
        SqliteTransaction transaction = null;

        /// <summary>
        /// Opens the database.
        /// </summary>
        /// <param name="connectionString">The connection string, such as "Data Source=desk.db".</param>
        public DataLib(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
            ExecuteNonQuery("PRAGMA foreign_keys = ON", null);
        }

        /// <summary>
        /// Runs a query.
        /// </summary>
        /// <param name="sql">The query.</param>
        /// <param name="parameters">The named parameters, or null.</param>
        /// <returns>Datatable</returns>
        public DataTable GetDataTable(string sql, DBParameters parameters)
        {
            using (SqliteCommand command = CreateCommand(sql, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                DataTable table = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                }
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
                table.AcceptChanges();
                return table;
            }
        }

        /// <summary>
        /// Runs a command, or several separated by semicolons.
        /// </summary>
        /// <param name="sql">The command.</param>
        /// <param name="parameters">The named parameters, or null.</param>
        /// <returns>The rows changed</returns>
        public int ExecuteNonQuery(string sql, DBParameters parameters)
        {
            using (SqliteCommand command = CreateCommand(sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query that returns one value.
        /// </summary>
        /// <param name="sql">The query.</param>
        /// <param name="parameters">The named parameters, or null.</param>
        /// <returns>The first column of the first row</returns>
        public object ExecuteScalar(string sql, DBParameters parameters)
        {
            using (SqliteCommand command = CreateCommand(sql, parameters))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Begins the transaction that the following commands join.
        /// </summary>
        public void BeginTransaction()
        {
            transaction = connection.BeginTransaction();
        }

        /// <summary>
        /// Commits the transaction.
        /// </summary>
        public void CommitTransaction()
        {
            transaction.Commit();
            transaction = null;
        }

        /// <summary>
        /// Rolls the transaction back.
        /// </summary>
        public void RollbackTransaction()
        {
            transaction.Rollback();
            transaction = null;
        }

        /// <summary>
        /// Saves every row of a table by its row state.
        /// </summary>
        /// <param name="table">The rows.</param>
        /// <param name="tableName">The database table.</param>
        /// <param name="keyColumn">The key column.</param>
        public void SaveTable(DataTable table, string tableName, string keyColumn)
        {
            DataRow[] rows = new DataRow[table.Rows.Count];
            table.Rows.CopyTo(rows, 0);
            foreach (DataRow row in rows)
            {
                SaveRow(row, tableName, keyColumn);
            }
        }

        /// <summary>
        /// Saves a row by its row state: a new one is inserted and gets its key from the database,
        /// a modified one is updated and a deleted one deleted, by key.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="tableName">The database table.</param>
        /// <param name="keyColumn">The key column.</param>
        public void SaveRow(DataRow row, string tableName, string keyColumn)
        {
            DBParameters parameters = new DBParameters();
            if (row.RowState == DataRowState.Deleted)
            {
                parameters.Add("@key", row[keyColumn, DataRowVersion.Original]);
                ExecuteNonQuery("DELETE FROM " + tableName + " WHERE " + keyColumn + " = @key", parameters);
            }
            else if (row.RowState != DataRowState.Unchanged)
            {
                List<string> columns = new List<string>();
                foreach (DataColumn column in row.Table.Columns)
                {
                    if (column.ColumnName != keyColumn)
                    {
                        columns.Add(column.ColumnName);
                        parameters.Add("@c" + parameters.Count, row[column]);
                    }
                }
                string names = "(" + string.Join(", ", columns) + ")";
                string values = "(" + string.Join(", ", parameters.Keys) + ")";
                if (row.RowState == DataRowState.Modified)
                {
                    parameters.Add("@key", row[keyColumn, DataRowVersion.Original]);
                    ExecuteNonQuery("UPDATE " + tableName + " SET " + names + " = " + values + " WHERE " + keyColumn + " = @key", parameters);
                }
                else
                {
                    row[keyColumn] = ExecuteScalar("INSERT INTO " + tableName + " " + names + " VALUES " + values + " RETURNING " + keyColumn, parameters);
                }
            }
            if (row.RowState != DataRowState.Detached)
            {
                row.AcceptChanges();
            }
        }

        SqliteCommand CreateCommand(string sql, DBParameters parameters)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
                }
            }
            return command;
        }
    }
}
