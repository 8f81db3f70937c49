/*
 * Copies one table's rows between two OLE DB data sources, and can first create the destination
 * table from the source's schema. The form calls destinationTableSchema to test for the
 * destination table, TableSchemaCopy when that test fails, and CopyTable last. TableSchemaCopy
 * reads the source schema into a DataTable and hands it to CreateDestinationTable, which builds a
 * T-SQL CREATE TABLE script using Net_to_SQL for column types. CopyTable records its progress in a
 * field and returns the value reached, so a failure's code tells which step threw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;


namespace DataBaseTransfer
{
    class DataBaseTransferManager
    {

        /// <summary>
        /// Progress marker for CopyTable, set back to 1 at the start of each call.
        /// </summary>
        int CopytableStatus = 0;
      /// <summary>
      /// Returns 1 if opening the source threw; 2 for the source transaction, SELECT or Fill; 3 for
      /// the destination adapter, open or transaction; 4 for the insert; 5 for a commit; and 6 on
      /// success. An empty source table still reaches 6, with nothing inserted.
      /// </summary>
      public int CopyTable(string Source, string Destination, string Table)
        {
            
            OleDbTransaction transaction = null;
            OleDbTransaction destinationTransaction = null;
            OleDbConnection source = new OleDbConnection(Source);
            OleDbConnection destination = new OleDbConnection(Destination);
            CopytableStatus = 1;
            try
            {
                source.Open();
                CopytableStatus = 2;
                transaction = source.BeginTransaction();
                
                // select data from source
                OleDbDataAdapter da = new OleDbDataAdapter(new OleDbCommand("SELECT * FROM "+Table, source, transaction));
                
                // fill a datatable
                DataTable dt = new DataTable();
                // Fill leaves every row Unchanged, so an Update on these rows alone would send
                // nothing.
                da.Fill(dt);
                // set all rows to be inserted
                DataTable dtClone = dt.Copy();
                // SetAdded marks each copied row as Added, so updater.Update issues one INSERT per
                // row.
                foreach (DataRow row in dtClone.Rows)
                    row.SetAdded();
                // update the destination table
                CopytableStatus = 3;
                OleDbDataAdapter updater = new OleDbDataAdapter(new OleDbCommand("SELECT * FROM " + Table, destination));
                // The builder derives the INSERT from the destination table's own SELECT.
                OleDbCommandBuilder ocb = new OleDbCommandBuilder(updater);
                
                destination.Open();
                destinationTransaction = destination.BeginTransaction();
                // The builder's INSERT command takes its transaction from the SELECT command.
                updater.SelectCommand.Transaction = destinationTransaction;
                CopytableStatus =4;          
                updater.Update(dtClone);
                
                CopytableStatus = 5;
                // The inserted rows stay on the destination only when its transaction commits; if
                // the update fails, the Rollback below removes the rows it already inserted.
                destinationTransaction.Commit();
                transaction.Commit();
                source.Close();
                destination.Close();
                CopytableStatus = 6;
            }
            catch (Exception)
            {
                // Only transactions that were begun get rolled back; a null one means the failure
                // came before its BeginTransaction.
                if (transaction != null)
                    transaction.Rollback();
                if (destinationTransaction != null)
                    destinationTransaction.Rollback();
                // Both connections are closed on every failure path, even one that was never
                // opened.
                source.Close();
                destination.Close();
               
                return CopytableStatus;
            }
     return CopytableStatus;
        }

        /// <summary>
        /// Returns 2 once the source schema was read and the table was created, and 1 if reading
        /// the schema or the CREATE failed. Errors from the CREATE are shown inside
        /// CreateDestinationTable first, then reach this catch.
        /// </summary>
        public int TableSchemaCopy(string Table, string  Source, string destination)
        {
            OleDbConnection source = new OleDbConnection(Source);
            try
            {
                OleDbDataAdapter conscheme = new OleDbDataAdapter("SELECT * FROM " + Table, source);
                DataTable dtschema = new DataTable(Table);
                // FillSchema opens and closes the connection itself; SchemaType.Source keeps the
                // column names, types, lengths, nullability, auto-increment and primary key that
                // CreateDestinationTable reads.
                conscheme.FillSchema(dtschema, SchemaType.Source);

               
                CreateDestinationTable(dtschema, destination,  Table);
            }
            catch (Exception)
            {
                return 1;
            }
            return 2;
        }
        private void CreateDestinationTable(DataTable DT, string Destination, string Table)
        {
            
            StringBuilder sql = new StringBuilder();
            sql.Append("CREATE TABLE [" + Table + "] (" + Environment.NewLine);
            // columns
            foreach (DataColumn dc in DT.Columns)
            {
                sql.Append("[" + dc.ColumnName + "] ");
                sql.Append(Net_to_SQL(dc.DataType.ToString(), dc.MaxLength) + " ");
                
                // IDENTITY with no seed or increment, which T-SQL treats as (1, 1).
                if (dc.AutoIncrement)
                    sql.Append("IDENTITY ");
                
                sql.Append((dc.AllowDBNull ? "" : "NOT ") + "NULL, " + Environment.NewLine);
            }
            // Each column line ends in ", " plus a newline. With "\r\n" this removes the character
            // four from the end, which is the last comma, and leaves the space and the newline.
            sql.Remove(sql.Length - (Environment.NewLine.Length + 2), 1);
            sql.Append(") ON [PRIMARY];" + Environment.NewLine + Environment.NewLine);
            // keys
            if (DT.PrimaryKey != null && DT.PrimaryKey.Length > 0)
            {
                // The primary key is added by a second statement in the same script, with the
                // constraint named PK_ plus the table name.
                sql.Append("ALTER TABLE " + Table + " WITH NOCHECK ADD " + Environment.NewLine);
                sql.Append("CONSTRAINT [PK_" + Table + "] PRIMARY KEY CLUSTERED (" + Environment.NewLine);
                foreach(DataColumn dc in DT.PrimaryKey)
                    sql.Append("[" + dc.ColumnName + "]," + Environment.NewLine);
                // Each key line ends in "," plus a newline, so this drops the last key's comma,
                // the character three from the end with "\r\n".
                sql.Remove(sql.Length - (Environment.NewLine.Length + 1), 1);
                sql.Append(") ON [PRIMARY];" + Environment.NewLine + Environment.NewLine);
            }

            OleDbConnection destinationConnection = new OleDbConnection(Destination);
            try
            {
                OleDbCommand DestinationTableCMD = new OleDbCommand(sql.ToString(), destinationConnection);
                destinationConnection.Open();
                // The whole script, the CREATE and any ALTER, runs as a single command.
                DestinationTableCMD.ExecuteNonQuery();
                destinationConnection.Close();

            }catch (Exception ex)
            {
                destinationConnection.Close();
                MessageBox.Show(ex.ToString(), "Create Destination Table Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw;

            }
    
        }

        /// <summary>
        /// Maps a type name, as given by Type.ToString, to a bracketed T-SQL type; the schema's
        /// MaxLength is used only for char arrays and strings.
        /// </summary>
        private string Net_to_SQL(string NetType, int MaxLength)
        {
            string type = "";
            switch (NetType)
            {
                case "System.Boolean":
                    type = "[bit]";
                    break;
                case "System.Byte":
                    type = "[tinyint]";
                    break;
                case "System.Int16":
                    type = "[smallint]";
                    break;
                case "System.Int32":
                    type = "[int]";
                    break;
                case "System.Int64":
                    type = "[bigint]";
                    break;
                case "System.Byte[]":
                    // A bare [binary] holds one byte; image holds binary data of any length.
                    type = "[image]";
                    break;
                case "System.Char[]":
                    type = "[nchar] (" + MaxLength + ")";
                    break;
                case "System.String":
                    // A string column whose MaxLength is exactly 1073741823 becomes ntext; any
                    // other length, e.g. 50, gives [nvarchar] (50).
                    if (MaxLength == 1073741823)
                        type = "[ntext]";
                    else
                        type = "[nvarchar] (" + MaxLength + ")";
                    break;
                case "System.Single":
                    type = "[real]";
                    break;
                case "System.Double":
                    type = "[float]";
                    break;
                case "System.Decimal":
                    // A bare [decimal] keeps no fraction, and the schema carries no precision or
                    // scale: 38 digits, 9 after the point, leave room for any .NET decimal's whole part.
                    type = "[decimal] (38, 9)";
                    break;
                case "System.DateTime":
                    type = "[datetime]";
                    break;
                case "System.Guid":
                    type = "[uniqueidentifier]";
                    break;
                case "System.Object":
                    type = "[sql_variant]";
                    break;
            }
            return type;
        }
        /// <summary>
        /// Returns 1 when the table's schema can be read from the destination, and 0 on any
        /// exception. A bad connection string or an unreachable server therefore gets the same 0 as
        /// a missing table.
        /// </summary>
        public int destinationTableSchema(string Table, string destination)
        {
            OleDbConnection destinationConnection = new OleDbConnection(destination);
            try
            {
                OleDbDataAdapter conscheme = new OleDbDataAdapter("SELECT * FROM " + Table, destinationConnection);
                DataTable dtschema = new DataTable(Table);
                // Only whether this succeeds matters; the schema it reads is discarded.
                conscheme.FillSchema(dtschema, SchemaType.Source);
                

            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }
    }
}
