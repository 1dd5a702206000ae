using EllaNor.Objects;
using Syncfusion.Windows.Forms;
using System;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Tools > Settings: what the program does at start and whether the logger's configuration is
    /// imported without asking. Kept in the ini-files folder.
    /// </summary>
    public partial class FormSettings : MetroForm
    {
        public FormSettings()
        {
            InitializeComponent();
            cbOnStartup.SelectedIndex = (int)Globals.AppSettings.OnStartup;
            chbAutoImport.Checked = Globals.AppSettings.AutoImportConfig;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Globals.AppSettings.OnStartup = (OnStartup)cbOnStartup.SelectedIndex;
            Globals.AppSettings.AutoImportConfig = chbAutoImport.Checked;
            Globals.SaveAppSettings();
        }
    }
}
