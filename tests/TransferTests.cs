/*
 * Integration tests that run whole transfers through the window between two DataSet XML files.
 * Each file is named by a connection string's Data Source and kept in a fresh temp folder that
 * Dispose deletes. Most tests build both files with Database, drive the window with Transfer, then
 * check the log lines, the step icons and the destination file read back with Read. One test sets
 * a private field and calls a private method by reflection to check the icons for one status.
 * Another calls DataBaseTransferManager.CopyTable directly to check its return values.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DataBaseTransfer.Tests.FormTests;

namespace DataBaseTransfer.Tests
{
    public class TransferTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own random folder and
        /// the fixed file names below never clash.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public TransferTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the database files that the transfer wrote.
            Directory.Delete(folder, true);
        }

        /// <summary>People: an identity key, a NOT NULL string of length 50 and a nullable one.</summary>
        static DataTable People(params string[] names)
        {
            var table = new DataTable("People");
            DataColumn id = table.Columns.Add("Id", typeof(int));
            // The identity key is seeded at 1, and rows are added with a null Id, so they are
            // numbered 1, 2, 3 locally. The copy test expects the destination to produce the same
            // numbers.
            id.AutoIncrement = true;
            id.AutoIncrementSeed = 1;
            DataColumn name = table.Columns.Add("Name", typeof(string));
            name.MaxLength = 50;
            name.AllowDBNull = false;
            table.Columns.Add("Email", typeof(string)).MaxLength = 100;
            table.PrimaryKey = new[] { id };
            foreach (string n in names)
                table.Rows.Add(null, n, n == "Bob" ? null : n + "@example.org");
            return table;
        }

        /// <summary>Codes: a string key that the destination does not number, a decimal and binary data.</summary>
        static DataTable Codes(params string[] codes)
        {
            var table = new DataTable("Codes");
            DataColumn key = table.Columns.Add("Code", typeof(string));
            key.MaxLength = 10;
            // The key is a plain string with no identity, so its values are copied as they are,
            // and a destination row with the same Code collides.
            table.PrimaryKey = new[] { key };
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("Data", typeof(byte[]));
            foreach (string code in codes)
                table.Rows.Add(code, 1.5m, new byte[] { 1, 2, 3 });
            return table;
        }

        /// <summary>Writes a database file and returns its connection string.</summary>
        internal string Database(string file, params DataTable[] tables)
        {
            var database = new DataSet();
            // A DataTable can belong to one DataSet only, so each call needs freshly built tables,
            // as People and Codes return. With no tables, the file holds an empty database for the
            // create tests.
            database.Tables.AddRange(tables);
            // WriteSchema stores column types, lengths, keys and identity settings, which
            // OleDbConnection.Open reads back with ReadSchema.
            database.WriteXml(Path.Combine(folder, file), XmlWriteMode.WriteSchema);
            return "Provider=SQLOLEDB;Data Source=" + Path.Combine(folder, file);
        }

        internal DataTable Read(string file, string table)
        {
            var database = new DataSet();
            database.ReadXml(Path.Combine(folder, file), XmlReadMode.ReadSchema);
            // Returns null when the file has no such table, which the failed-create test relies
            // on.
            return database.Tables[table];
        }

        internal static string Log(Form form)
        {
            // Joins the log list's items with newlines, so Assert.Contains can search all of them
            // at once.
            return string.Join("\n", Find<ListBox>(form, "LogWin").Items.Cast<object>());
        }

        /// <summary>Which of the three images a step icon shows.</summary>
        internal static string Icon(Form form, string step)
        {
            // Tells the images apart by the colour of pixel (8, 8), compared with the same pixel
            // of the pass and error resources. Anything else counts as excl2, so the resources
            // must differ at that pixel.
            Color shown = ((Bitmap)Find<PictureBox>(form, step).Image).GetPixel(8, 8);
            return shown == Properties.Resources.pass.GetPixel(8, 8) ? "pass"
                : shown == Properties.Resources.error.GetPixel(8, 8) ? "error" : "excl2";
        }

        /// <summary>Gives both connections and the table name through the window and clicks Transfer.</summary>
        internal static DataBaseTransferForm Transfer(string source, string destination, string table)
        {
            DataBaseTransferForm form = Open();
            Wizard(form, "Source_Connection", source);
            Wizard(form, "Destination_Connection", destination);
            Find<TextBox>(form, "txtTableName").Text = table;
            Pump();
            // Callers read the log and the files as soon as this returns, so they rely on the
            // click running the transfer to its end.
            Find<Button>(form, "btnTransfer").PerformClick();
            return form;
        }

        [Fact]
        public void MissingTableIsCreatedWithTheSourceSchemaAndGetsEveryRow()
        {
            string source = Database("source.xml", People("Ann", "Bob", "Cara"));
            using (var form = Transfer(source, Database("destination.xml"), "People"))
            {
                string log = Log(form);
                Assert.Contains("Destination table [People] do not exist", log);
                Assert.Contains("[People] Table Created", log);
                Assert.Contains("Transfer Started", log);
                Assert.Contains("[People] Table Copied To Destination Successfully", log);
                foreach (string step in new[] { "StepA", "StepB", "step1", "step2", "step3", "step4", "step5" })
                    Assert.Equal("pass", Icon(form, step));

                DataTable copied = Read("destination.xml", "People");
                Assert.Equal(new[] { typeof(int), typeof(string), typeof(string) }, copied.Columns.Cast<DataColumn>().Select(c => c.DataType));
                // A MaxLength of -1 is the DataColumn default for a non-string column. Id
                // disallows nulls because it is the primary key.
                Assert.Equal(new[] { -1, 50, 100 }, copied.Columns.Cast<DataColumn>().Select(c => c.MaxLength));
                Assert.Equal(new[] { false, false, true }, copied.Columns.Cast<DataColumn>().Select(c => c.AllowDBNull));
                Assert.True(copied.Columns["Id"].AutoIncrement);
                Assert.Equal(new[] { copied.Columns["Id"] }, copied.PrimaryKey);
                // Ids 1 to 3 come from the destination's own numbering, because Update leaves
                // identity columns out. Bob's null Email arrives as DBNull.
                Assert.Equal(new object[] { 1, "Ann", "Ann@example.org", 2, "Bob", DBNull.Value, 3, "Cara", "Cara@example.org" },
                    copied.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));

                // A second transfer into the table that now exists appends the three rows again as
                // 4 to 6 rather than replacing them.
                Find<Button>(form, "btnTransfer").PerformClick();
                Assert.Contains("Destination table [People] found", Log(form));
                Assert.Equal(new object[] { 1, 2, 3, 4, 5, 6 }, Read("destination.xml", "People").Rows.Cast<DataRow>().Select(r => r["Id"]));
            }
        }

        [Fact]
        public void CreatedTableKeepsDecimalFractionsAndBinaryData()
        {
            using (var form = Transfer(Database("source.xml", Codes("A")), Database("destination.xml"), "Codes"))
            {
                Assert.Contains("[Codes] Table Copied To Destination Successfully", Log(form));
                DataRow copied = Read("destination.xml", "Codes").Rows[0];
                // With scale 0, Stored would round 1.5 away from zero to 2, so 1.5 proves the
                // created column kept a scale. A one-byte binary length would have thrown on the
                // three bytes.
                Assert.Equal(1.5m, copied["Price"]);
                Assert.Equal(new byte[] { 1, 2, 3 }, copied["Data"]);
            }
        }

        [Fact]
        public void EmptySourceTableIsCreatedAndCopiedSuccessfully()
        {
            using (var form = Transfer(Database("source.xml", People()), Database("destination.xml"), "People"))
            {
                Assert.Contains("[People] Table Copied To Destination Successfully", Log(form));
                // A source with no rows still counts as success, and the empty table is created.
                Assert.Empty(Read("destination.xml", "People").Rows);
            }
        }

        [Fact]
        public void DestinationConnectionErrorShowsTheSourceStepsPassed()
        {
            using (var form = Open())
            {
                const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // Sets the private status field to 3 and calls the private report method directly,
                // with no database involved. The asserts expect a destination connection error,
                // with steps 1 and 2 passed and steps 3 to 5 failed.
                typeof(DataBaseTransferForm).GetField("CHKStatC", Private).SetValue(form, 3);
                typeof(DataBaseTransferForm).GetMethod("CopyStatus", Private).Invoke(form, null);
                Assert.Contains("Destination Connection Error", Log(form));
                Assert.Equal(new[] { "pass", "pass", "error", "error", "error" },
                    new[] { "step1", "step2", "step3", "step4", "step5" }.Select(step => Icon(form, step)));
            }
        }

        [Fact]
        public void MissingSourceTableFailsTheCreateAndNothingIsCopied()
        {
            using (var form = Transfer(Database("source.xml", People("Ann")), Database("destination.xml"), "Nope"))
            {
                // A table missing from the source is reported as a failed create with an error on
                // StepB, and no copy starts.
                Assert.Contains("Table Failed to be created", Log(form));
                Assert.DoesNotContain("Transfer Started", Log(form));
                Assert.Equal("error", Icon(form, "StepB"));
            }
        }

        [Fact]
        public void FailedCreateIsReportedAndNothingIsCopied()
        {
            DataTable times = new DataTable("Times");
            times.Columns.Add("Span", typeof(TimeSpan));
            times.Rows.Add(TimeSpan.FromHours(1));
            // Scheduled before Transfer because the failure box is modal and would block the
            // click. Closing it lets the transfer finish.
            Answer("Create Destination Table Failed", box => box.Close());
            using (var form = Transfer(Database("source.xml", times), Database("destination.xml"), "Times"))
            {
                Assert.Contains("Table Failed to be created", Log(form));
                Assert.DoesNotContain("Transfer Started", Log(form));
                // ExecuteNonQuery saves only after every statement succeeds, so a failed create
                // leaves the file without a Times table.
                Assert.Null(Read("destination.xml", "Times"));
            }
        }

        [Fact]
        public void MissingSourceFileIsASourceConnectionError()
        {
            string destination = Database("destination.xml", People());
            // Only the source file is missing, so the destination step still logs the table as
            // found while step1 shows the error.
            using (var form = Transfer("Data Source=" + Path.Combine(folder, "missing.xml"), destination, "People"))
            {
                Assert.Contains("Destination table [People] found", Log(form));
                Assert.Contains("Source Connection Error", Log(form));
                Assert.Equal("error", Icon(form, "step1"));
            }
        }

        [Fact]
        public void RowsThatBreakTheDestinationKeyFailTheUpdate()
        {
            string destination = Database("destination.xml", Codes("B"));
            // B already exists under the destination key, so B is the source row that breaks the
            // insert.
            using (var form = Transfer(Database("source.xml", Codes("A", "B", "C")), destination, "Codes"))
            {
                Assert.Contains("Error Updating Destination Table [Codes]", Log(form));
                Assert.Equal("pass", Icon(form, "step3"));
                Assert.Equal("error", Icon(form, "step4"));
                // The failed update is rolled back: the row inserted before the failing one is gone.
                Assert.Equal(new object[] { "B" }, Read("destination.xml", "Codes").Rows.Cast<DataRow>().Select(r => r["Code"]));
            }
        }

        [Fact]
        public void CopyTableReportsTheStepThatFailed()
        {
            var manager = new DataBaseTransferManager();
            string source = Database("source.xml", People("Ann"));
            string destination = Database("destination.xml", People());
            // CopyTable returns 2 for a table that neither file holds, and 3 when the destination
            // file is missing. The 3 matches the status the reflection test sets for a destination
            // connection error.
            Assert.Equal(2, manager.CopyTable(source, destination, "Missing"));
            Assert.Equal(3, manager.CopyTable(source, "Data Source=" + Path.Combine(folder, "missing.xml"), "People"));
        }
    }
}
