// Stand-in for the OLE DB provider and the database server behind it, for Mono, which does not
// implement System.Data.OleDb. A database is a DataSet XML file written with its schema, named by
// the connection string's Data Source; the server's part is the T-SQL that DataBaseTransferManager
// sends. Only the members that DataBaseTransferManager calls are here.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        readonly string connectionString;
        string path;
        internal DataSet Database;
        internal OleDbTransaction Transaction;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Reads the database file. Throws, as an unreachable server would, when the string names
        /// no Data Source or the file is missing or does not read as a DataSet.
        /// </summary>
        public void Open()
        {
            object source;
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            if (!builder.TryGetValue("Data Source", out source) || !File.Exists((string)source))
                throw new InvalidOperationException("Cannot open the database '" + source + "'.");
            path = (string)source;
            var database = new DataSet();
            database.ReadXml(path, XmlReadMode.ReadSchema);
            database.AcceptChanges();
            Database = database;
        }

        public void Close()
        {
            Database = null;
        }

        public OleDbTransaction BeginTransaction()
        {
            return Transaction = new OleDbTransaction(this);
        }

        internal void Save(DataSet database)
        {
            database.WriteXml(path, XmlWriteMode.WriteSchema);
            Database = database;
        }

        /// <summary>Finds a table without regard to case, as SQL Server does.</summary>
        internal static DataTable Table(DataSet database, string name)
        {
            DataTable table = database.Tables[name];
            if (table == null)
                throw new InvalidOperationException("Invalid object name '" + name + "'.");
            return table;
        }
    }

    /// <summary>
    /// Holds the rows inserted under it in memory: Commit writes them to the database file, and
    /// Rollback reads the file again without them.
    /// </summary>
    public class OleDbTransaction
    {
        readonly OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection)
        {
            this.connection = connection;
        }

        public void Commit()
        {
            connection.Transaction = null;
            if (connection.Database.HasChanges())
                connection.Save(connection.Database);
        }

        public void Rollback()
        {
            connection.Transaction = null;
            connection.Open();
        }
    }

    public class OleDbCommand
    {
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const string Name = @"\[?([^\[\]]+?)\]?";
        static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "bit", typeof(bool) }, { "tinyint", typeof(byte) }, { "smallint", typeof(short) },
            { "int", typeof(int) }, { "bigint", typeof(long) }, { "binary", typeof(byte[]) }, { "image", typeof(byte[]) },
            { "nchar", typeof(string) }, { "nvarchar", typeof(string) }, { "ntext", typeof(string) },
            { "real", typeof(float) }, { "float", typeof(double) }, { "decimal", typeof(decimal) },
            { "datetime", typeof(DateTime) }, { "uniqueidentifier", typeof(Guid) }, { "sql_variant", typeof(object) },
        };

        internal readonly string Text;
        internal readonly OleDbConnection Connection;
        public OleDbTransaction Transaction { get; set; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            Text = cmdText;
            Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
            : this(cmdText, connection)
        {
            Transaction = transaction;
        }

        /// <summary>
        /// Runs a batch of CREATE TABLE and ALTER TABLE ... PRIMARY KEY statements. The database
        /// file is written only when every statement succeeded.
        /// </summary>
        public int ExecuteNonQuery()
        {
            DataSet database = Connection.Database.Copy();
            foreach (string part in Text.Split(';'))
            {
                string statement = part.Trim();
                Match create = Regex.Match(statement, @"^CREATE\s+TABLE\s+" + Name + @"\s*\((.*)\)\s*ON\s+\[PRIMARY\]$", Options);
                Match alter = Regex.Match(statement, @"^ALTER\s+TABLE\s+" + Name + @"\s+WITH\s+NOCHECK\s+ADD\s+CONSTRAINT\s+\[[^\]]*\]\s+PRIMARY\s+KEY\s+CLUSTERED\s*\(([^)]*)\)\s*ON\s+\[PRIMARY\]$", Options);
                if (create.Success)
                    Create(database, create.Groups[1].Value, create.Groups[2].Value);
                else if (alter.Success)
                {
                    DataTable table = OleDbConnection.Table(database, alter.Groups[1].Value);
                    var key = new List<DataColumn>();
                    foreach (string column in alter.Groups[2].Value.Split(','))
                        key.Add(table.Columns[column.Trim().Trim('[', ']')] ?? throw new InvalidOperationException("Invalid column name '" + column.Trim() + "'."));
                    table.PrimaryKey = key.ToArray();
                }
                else if (statement != "")
                    throw new InvalidOperationException("Incorrect syntax near '" + statement + "'.");
            }
            Connection.Save(database);
            return -1;
        }

        static void Create(DataSet database, string name, string columns)
        {
            if (database.Tables.Contains(name))
                throw new InvalidOperationException("There is already an object named '" + name + "' in the database.");
            DataTable table = database.Tables.Add(name);
            foreach (string definition in Regex.Split(columns, @",(?![^(]*\))"))
            {
                Match column = Regex.Match(definition.Trim(), @"^\[([^\]]+)\]\s*(?:\[(\w+)\](?:\s*\((\d+)(?:\s*,\s*(\d+))?\))?)?\s*(IDENTITY\s+)?(NOT\s+)?NULL$", Options);
                if (!column.Success)
                    throw new InvalidOperationException("Incorrect syntax near '" + definition.Trim() + "'.");
                string type = column.Groups[2].Value;
                if (!Types.ContainsKey(type))
                    throw new InvalidOperationException("Cannot find data type '" + type + "' of column '" + column.Groups[1].Value + "'.");
                DataColumn dc = table.Columns.Add(column.Groups[1].Value, Types[type]);
                if (column.Groups[3].Success && dc.DataType == typeof(string))
                    dc.MaxLength = int.Parse(column.Groups[3].Value);
                if (type.Equals("ntext", StringComparison.OrdinalIgnoreCase))
                    dc.MaxLength = 1073741823;
                // As in SQL Server, binary holds one byte and decimal keeps no fraction unless the
                // type gives a length or a scale.
                if (type.Equals("binary", StringComparison.OrdinalIgnoreCase))
                    dc.ExtendedProperties["Length"] = column.Groups[3].Success ? column.Groups[3].Value : "1";
                if (type.Equals("decimal", StringComparison.OrdinalIgnoreCase))
                    dc.ExtendedProperties["Scale"] = column.Groups[4].Success ? column.Groups[4].Value : "0";
                if (column.Groups[5].Success)
                {
                    dc.AutoIncrement = true;
                    dc.AutoIncrementSeed = 1;
                }
                dc.AllowDBNull = !column.Groups[6].Success;
            }
        }
    }

    public class OleDbDataAdapter
    {
        readonly OleDbCommand selectCommand;
        internal bool HasInsertCommand;

        public OleDbCommand SelectCommand
        {
            get { return selectCommand; }
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        /// <summary>
        /// Hands the table that the SELECT names to action. A closed connection is opened for the
        /// call and closed again, as ADO.NET adapters do. On a connection with a pending
        /// transaction, the command must carry that transaction.
        /// </summary>
        void Select(Action<DataTable> action)
        {
            OleDbConnection connection = selectCommand.Connection;
            if (connection.Transaction != selectCommand.Transaction)
                throw new InvalidOperationException("The command's transaction is not the connection's pending transaction.");
            bool opened = connection.Database == null;
            if (opened)
                connection.Open();
            try
            {
                Match select = Regex.Match(selectCommand.Text.Trim(), @"^SELECT\s+\*\s+FROM\s+\[?([^\[\]]+?)\]?$", RegexOptions.IgnoreCase);
                if (!select.Success)
                    throw new InvalidOperationException("Incorrect syntax near '" + selectCommand.Text + "'.");
                action(OleDbConnection.Table(connection.Database, select.Groups[1].Value));
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }

        public int Fill(DataTable dataTable)
        {
            Select(table =>
            {
                foreach (DataColumn dc in table.Columns)
                    if (!dataTable.Columns.Contains(dc.ColumnName))
                        dataTable.Columns.Add(dc.ColumnName, dc.DataType);
                foreach (DataRow row in table.Rows)
                {
                    DataRow filled = dataTable.NewRow();
                    foreach (DataColumn dc in table.Columns)
                        filled[dc.ColumnName] = row[dc];
                    dataTable.Rows.Add(filled);
                    filled.AcceptChanges();
                }
            });
            return dataTable.Rows.Count;
        }

        public void FillSchema(DataTable dataTable, SchemaType schemaType)
        {
            Select(table =>
            {
                foreach (DataColumn dc in table.Columns)
                {
                    DataColumn column = dataTable.Columns.Add(dc.ColumnName, dc.DataType);
                    column.MaxLength = dc.MaxLength;
                    column.AllowDBNull = dc.AllowDBNull;
                    column.AutoIncrement = dc.AutoIncrement;
                }
                dataTable.PrimaryKey = Array.ConvertAll(table.PrimaryKey, key => dataTable.Columns[key.ColumnName]);
            });
        }

        /// <summary>
        /// Inserts the Added rows, one INSERT a row in order: a row that breaks a constraint throws.
        /// Outside a transaction each row is committed on its own, so the rows before it stay.
        /// Identity columns are left out, so the destination numbers the new rows.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            if (!HasInsertCommand)
                throw new InvalidOperationException("Update requires a valid InsertCommand.");
            int inserted = 0;
            Select(table =>
            {
                try
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Added)
                            continue;
                        DataRow insert = table.NewRow();
                        foreach (DataColumn dc in table.Columns)
                            if (!dc.AutoIncrement && dataTable.Columns.Contains(dc.ColumnName))
                                insert[dc] = Stored(dc, row[dc.ColumnName]);
                        table.Rows.Add(insert);
                        row.AcceptChanges();
                        inserted++;
                    }
                }
                finally
                {
                    if (selectCommand.Connection.Transaction == null)
                        selectCommand.Connection.Save(table.DataSet);
                }
            });
            return inserted;
        }

        /// <summary>Rounds a decimal to its column's scale and refuses binary data longer than the column, as SQL Server does.</summary>
        static object Stored(DataColumn dc, object value)
        {
            if (value is decimal && dc.ExtendedProperties.Contains("Scale"))
                return Math.Round((decimal)value, int.Parse((string)dc.ExtendedProperties["Scale"]), MidpointRounding.AwayFromZero);
            if (value is byte[] && dc.ExtendedProperties.Contains("Length") && ((byte[])value).Length > int.Parse((string)dc.ExtendedProperties["Length"]))
                throw new InvalidOperationException("String or binary data would be truncated.");
            return value;
        }
    }

    /// <summary>Gives the adapter the INSERT command that Update needs.</summary>
    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            adapter.HasInsertCommand = true;
        }
    }
}
