/*
 * Builds a small modal dialog entirely in code, with one text box and two buttons. It returns
 * whatever the user typed when they confirm, or an empty string when they cancel. Nothing here
 * checks that the text is a valid connection string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataBaseTransfer
{
    /// <summary>
    /// Asks the user for an OLE DB connection string.
    /// </summary>
    class ConnectionManager
    {
        /// <summary>
        /// Shows a modal dialog and returns the connection string given on OK, or "" on Cancel.
        /// </summary>
        public string ConnectionStringWizard()
        {
            // The using block disposes the form and its controls once ShowDialog returns, because
            // a dialog shown modally is not disposed when it closes; the text box is read inside
            // the block, before that disposal.
            using (Form wizard = new Form())
            {
                Label lblConnection = new Label();
                TextBox txtConnection = new TextBox();
                Button btnOK = new Button();
                Button btnCancel = new Button();

                lblConnection.AutoSize = true;
                lblConnection.Location = new Point(12, 15);
                lblConnection.Text = "OLE DB Connection String";
                txtConnection.Location = new Point(12, 35);
                txtConnection.Name = "txtConnection";
                txtConnection.Size = new Size(400, 20);
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(256, 65);
                btnOK.Text = "OK";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(337, 65);
                btnCancel.Text = "Cancel";

                wizard.Text = "Connection Wizard";
                wizard.ClientSize = new Size(424, 100);
                wizard.FormBorderStyle = FormBorderStyle.FixedDialog;
                wizard.MaximizeBox = false;
                wizard.MinimizeBox = false;
                wizard.StartPosition = FormStartPosition.CenterParent;
                // Enter clicks OK and Esc clicks Cancel. Because each button has a DialogResult, a
                // click closes the dialog with that result and needs no handler.
                wizard.AcceptButton = btnOK;
                wizard.CancelButton = btnCancel;
                wizard.Controls.AddRange(new Control[] { lblConnection, txtConnection, btnOK, btnCancel });

                return wizard.ShowDialog() == DialogResult.OK ? txtConnection.Text : "";
            }
        }
    }
}
