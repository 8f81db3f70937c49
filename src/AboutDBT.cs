/*
 * About dialog whose version label is filled from the running application's product version.
 */
using System;
using System.Windows.Forms;

namespace DataBaseTransfer
{
    public partial class AboutDBT : Form
    {
        public AboutDBT()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
