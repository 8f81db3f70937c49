/*
 * Copies one table between two OLE DB connections picked through a connection wizard, and reports
 * each stage as icons and time-stamped log lines. A timer, started when the source wizard is
 * opened, polls the inputs and enables Transfer only while both connections and a table name are
 * present. The Transfer click makes three manager calls in order: test the destination table,
 * create it from the source schema if that test failed, then copy the rows. Each call's status
 * code is kept in a field, and CreateStatus and CopyStatus turn those codes into icons and
 * messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DataBaseTransfer
{
    public partial class DataBaseTransferForm : Form
    {
        /// <summary>
        /// An empty string means no connection has been chosen yet; FormUpdater_Tick tests for
        /// exactly that value.
        /// </summary>
        string SourceConnection = "";
        string DestinationConnection = "";
        ConnectionManager CM = new ConnectionManager();
        DataBaseTransferManager SQLServer = new DataBaseTransferManager();
       
        /// <summary>
        /// Result of destinationTableSchema: 1 when the destination schema could be read, 0
        /// otherwise.
        /// </summary>
        int CHKStatA = 0 ;
        /// <summary>
        /// Result of TableSchemaCopy: 2 created, 1 failed, and 0 when no create was attempted.
        /// </summary>
        int CHKStatB = 0 ;
        /// <summary>
        /// Result of CopyTable, 1 to 6 for the step it reached, and 0 when no copy was attempted.
        /// </summary>
        int CHKStatC = 0;

        public DataBaseTransferForm()
        {
            InitializeComponent();
            // Stays disabled until a FormUpdater tick finds both connections and a table name.
            btnTransfer.Enabled = false;
        }

       

        #region Source Connection
        private void Source_Connection_Click(object sender, EventArgs e)
        {

            // Only this handler starts the timer, so choosing the destination first does not
            // enable Transfer until the source wizard is used too. With no Interval set in the
            // designer, the timer keeps the Windows Forms default of 100 ms.
            FormUpdater.Start();
            SourceConnection = CM.ConnectionStringWizard();


        }
        #endregion

        #region Destination
        private void Destination_Connection_Click(object sender, EventArgs e)
        {

            DestinationConnection = CM.ConnectionStringWizard();
        }
        #endregion

        #region Help
        private void HelpBtn_Click(object sender, EventArgs e)
        {
            AboutDBT about = new AboutDBT();
            // ShowDialog blocks this form until the about window is closed.
            about.ShowDialog();
        }
        #endregion

        #region Transfer
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // check if the table exist in the destination
            CHKStatA = 0;
            CHKStatB = 0;
            CHKStatC = 0;
            // Returns every icon to the neutral image, so no result from a previous run remains on
            // screen.
            resetStatus();

            // Any failure of the schema read, not only a missing table, gives 0 and so leads to a
            // create attempt.
            CHKStatA = SQLServer.destinationTableSchema(txtTableName.Text, DestinationConnection);
            if (CHKStatA == 0)
            {   // log
                // Log lines start with a 24-hour HH:mm:ss stamp, and the table name appears
                // exactly as typed.
                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Destination table [" + txtTableName.Text + "] do not exist");
                   CHKStatB = SQLServer.TableSchemaCopy(txtTableName.Text, SourceConnection, DestinationConnection);
            }
           
            if (CHKStatA == 1)
            {
                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Destination table [" + txtTableName.Text + "] found");
            }
            CreateStatus();

            // copy the table
                    if ((CHKStatA == 0) && ( CHKStatB == 2) || CHKStatA == 1)
                    {

                        // log
                        LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Transfer Started");
                        // Runs when the table existed (A=1) or was just created (A=0, B=2); with
                        // A=0 and B=1 the copy is skipped, and CHKStatC stays 0.
                        CHKStatC = SQLServer.CopyTable(SourceConnection, DestinationConnection, txtTableName.Text);
                    }

            // When CHKStatC is still 0, no case in CopyStatus matches, and only the blank
            // separator line is logged.
            CopyStatus();

            // Once the timer stops, the button keeps its current enabled state; it follows the
            // inputs again only after the source wizard button restarts the timer.
            FormUpdater.Stop();
      
        }
        #endregion

        #region Form Updater
        private void FormUpdater_Tick(object sender, EventArgs e)
        {
            
            // The non-short-circuit & evaluates all three tests; the result is the same as with
            // &&.
            if (SourceConnection != "" & DestinationConnection != "" & !String.IsNullOrEmpty(txtTableName.Text)) 
            {
                btnTransfer.Enabled = true;
            }
            else 
            {
                btnTransfer.Enabled = false;
            }
        }
        #endregion

        #region Status of copy


        /// <summary>
        /// A status of N means CopyTable stopped at step N. The first N-1 icons, taken in the order
        /// step1, step2, step3, step4, show pass and the rest show error; 6 shows every icon as
        /// passed.
        /// </summary>
        private void CopyStatus()
        {



            // Status 1: opening the source connection threw, so no step passed.
            if (CHKStatC == 1)
            {
                step1.Image = Properties.Resources.error;
                step3.Image = Properties.Resources.error;
                step2.Image = Properties.Resources.error;
                step4.Image = Properties.Resources.error;
                step5.Image = Properties.Resources.error;

                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Source Connection Error");
            }

            // Status 2: the source opened, but its transaction, SELECT or Fill threw.
            if (CHKStatC == 2)
            {
                step1.Image = Properties.Resources.pass;
                step3.Image = Properties.Resources.error;
                step2.Image = Properties.Resources.error;
                step4.Image = Properties.Resources.error;
                step5.Image = Properties.Resources.error;

                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Error Copying Source [" + txtTableName.Text + "] Table");
            }

            if (CHKStatC == 3)
            {
                step1.Image = Properties.Resources.pass;
                step3.Image = Properties.Resources.error;
                step2.Image = Properties.Resources.pass;
                step4.Image = Properties.Resources.error;
                step5.Image = Properties.Resources.error;
                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Destination Connection Error");
            }

            // Status 4: the inserts through the destination adapter threw, and the destination
            // transaction was rolled back.
            if (CHKStatC == 4)
            {
                step1.Image = Properties.Resources.pass;
                step3.Image = Properties.Resources.pass;
                step2.Image = Properties.Resources.pass;
                step4.Image = Properties.Resources.error;
                step5.Image = Properties.Resources.error;
                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Error Updating Destination Table [" + txtTableName.Text + "] [one or more fields may not allow duplicates]");
            }

            // Status 5: all rows were sent, but a commit threw.
            if (CHKStatC == 5)
            {
                step1.Image = Properties.Resources.pass;
                step3.Image = Properties.Resources.pass;
                step2.Image = Properties.Resources.pass;
                step4.Image = Properties.Resources.pass;
                step5.Image = Properties.Resources.error;
                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Destination Table [" + txtTableName.Text + "] Update With Error ");

            }

            if (CHKStatC == 6)
            {
                step1.Image = Properties.Resources.pass;
                step3.Image = Properties.Resources.pass;
                step2.Image = Properties.Resources.pass;
                step4.Image = Properties.Resources.pass;
                step5.Image = Properties.Resources.pass;
                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "[" + txtTableName.Text + "] Table Copied To Destination Successfully");
            }

            // A blank entry separates one run's log lines from the next.
            LogWin.Items.Add(" ");
        }

        #endregion
        #region Status of Create

        /// <summary>
        /// Sets StepA and StepB together from CHKStatB. A value of 0, meaning the table already
        /// existed or no create ran, leaves both icons neutral.
        /// </summary>
        private void CreateStatus()
        {
            if (CHKStatB == 1) 
            {
                StepA.Image = Properties.Resources.error;
                StepB.Image = Properties.Resources.error;
                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "Table Failed to be created, check table name, or source table don't exist");
            }

            if (CHKStatB == 2) 
            {
                StepA.Image = Properties.Resources.pass;
                StepB.Image = Properties.Resources.pass;
                LogWin.Items.Add(System.DateTime.Now.ToString("HH:mm:ss ") + "[" + txtTableName.Text + "] Table Created");
            }
        }

        #endregion

        /// <summary>
        /// Sets all seven step icons, step1 to step5 plus StepA and StepB, to the neutral image.
        /// </summary>
        private void resetStatus()
        {
            step1.Image = Properties.Resources.excl2;
            step3.Image = Properties.Resources.excl2;
            step2.Image = Properties.Resources.excl2;
            step4.Image = Properties.Resources.excl2;
            step5.Image = Properties.Resources.excl2;
            StepA.Image = Properties.Resources.excl2;
            StepB.Image = Properties.Resources.excl2;
        }

    }
}
