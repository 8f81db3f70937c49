/*
 * xUnit UI tests that drive the transfer window the way a user would: they show it, answer each
 * modal dialog and read button state after pumping events. Answers come from a WinForms timer that
 * fires inside the dialog's own message loop. Answer must be scheduled before the click that opens
 * a dialog, because that click blocks until the dialog closes. Parallel runs are turned off for
 * the assembly, since the tests share Application.OpenForms.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DataBaseTransfer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataBaseTransfer.Tests
{
    public class FormTests
    {
        /// <summary>Answers the next modal dialog titled title, once it shows.</summary>
        internal static void Answer(string title, Action<Form> act)
        {
            // A WinForms timer ticks on this thread's message loop, so it still fires while a
            // later ShowDialog blocks inside its own loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Text == title && f.Visible)
                    {
                        // Disposing stops the timer first, so a later tick cannot answer the same
                        // dialog again while act runs.
                        timer.Dispose();
                        act(f);
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>Clicks a Connection Wizard button and gives connection on OK, or cancels for null.</summary>
        internal static void Wizard(Form form, string button, string connection)
        {
            Answer("Connection Wizard", w =>
            {
                if (connection == null)
                    w.CancelButton.PerformClick();
                else
                {
                    // The text box is found by the Name that ConnectionManager gives it, while the
                    // buttons are reached through AcceptButton and CancelButton.
                    w.Controls.Find("txtConnection", false)[0].Text = connection;
                    w.AcceptButton.PerformClick();
                }
            });
            // The click opens the wizard modally and returns only after the scheduled answer has
            // closed it.
            Find<Button>(form, button).PerformClick();
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Runs the message loop for a while, so that the form's timer ticks.</summary>
        internal static void Pump()
        {
            // Forty rounds of 10 ms give roughly 400 ms; a shorter pump could read Enabled before
            // the form has reacted.
            for (int i = 0; i < 40; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        internal static DataBaseTransferForm Open()
        {
            var form = new DataBaseTransferForm();
            form.Show();
            return form;
        }

        [Fact]
        public void WizardHandsItsStringOnOkAndEmptyOnCancel()
        {
            using (var form = Open())
            {
                Find<TextBox>(form, "txtTableName").Text = "People";
                Wizard(form, "Source_Connection", "Data Source=a.xml");
                Wizard(form, "Destination_Connection", "Data Source=b.xml");
                Pump();
                Assert.True(Find<Button>(form, "btnTransfer").Enabled);

                // Cancel hands back an empty string, which the test expects to clear the source
                // connection and disable Transfer again.
                Wizard(form, "Source_Connection", null);
                Pump();
                Assert.False(Find<Button>(form, "btnTransfer").Enabled);
            }
        }

        [Fact]
        public void TransferNeedsATableName()
        {
            using (var form = Open())
            {
                Assert.False(Find<Button>(form, "btnTransfer").Enabled);
                Wizard(form, "Source_Connection", "Data Source=a.xml");
                Wizard(form, "Destination_Connection", "Data Source=b.xml");
                Pump();
                Assert.False(Find<Button>(form, "btnTransfer").Enabled);

                Find<TextBox>(form, "txtTableName").Text = "People";
                Pump();
                Assert.True(Find<Button>(form, "btnTransfer").Enabled);
            }
        }

        [Fact]
        public void HelpIconOpensAboutAndOkClosesIt()
        {
            using (var form = Open())
            {
                bool shown = false;
                Answer("About Data Base Transfer", about => { shown = true; about.AcceptButton.PerformClick(); });
                var help = Find<PictureBox>(form, "HelpBtn");
                // PictureBox has no public way to click it, so the protected OnClick is invoked by
                // reflection to raise Click.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(help, new object[] { EventArgs.Empty });
                Assert.True(shown);
            }
        }
    }
}
