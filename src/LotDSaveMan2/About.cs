/*
 * Shows the running assembly's name and version in the two labels InitializeComponent lays out,
 * and closes itself when OK is clicked.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace LotDSaveMan2 {
    public partial class About : Form {
        public About() {
            InitializeComponent();
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            labelProductName.Text = name.Name;
            labelVersion.Text = "Version " + name.Version;
        }

        private void okButton_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
