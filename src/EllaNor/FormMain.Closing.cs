/*
 * Handles the main window's close request asynchronously. The close is cancelled at once, and the
 * user may save or abort. Live oscilloscope data is then stopped and settings are saved, after
 * which the handler detaches itself and closes the form again.
 */
using Oscilloscope.Base;
using System;
using System.Linq.Expressions;
using EllaNor.Objects;
using EllaNor.Forms;
using Dalnono.Objects;
using Licensing.Products;

namespace EllaNor
{
    public partial class FormMain : Syncfusion.Windows.Forms.MetroForm
    {
        private async void FormMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = true;

            if (!EllaNor.Objects.Globals.ProjectSaved)
            {
                if (ShowSaveDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }

            await OscilloscopeSetup.StopLiveData();

            EllaNor.Objects.Globals.SaveAppSettings();
            this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Close();
        }
    }
}
