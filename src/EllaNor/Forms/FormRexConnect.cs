using EllaNor.Objects;
using EllaNor.RexSocket;
using Syncfusion.Windows.Forms;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Connects to a logger over TCP/IP: the address typed in or picked (the last one used) becomes
    /// the active interface and is remembered in the settings.
    /// </summary>
    public partial class FormRexConnect : MetroForm
    {
        public FormRexConnect()
        {
            InitializeComponent();
            tbIp.Text = Globals.AppSettings.ReXgenIp;
            if (!string.IsNullOrEmpty(Globals.AppSettings.ReXgenIp))
                tbIp.Items.Add(Globals.AppSettings.ReXgenIp);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (!IPAddress.TryParse(tbIp.Text.Trim(), out IPAddress ip))
            {
                MessageBox.Show("Enter a valid IP address.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var socketInterface = new SocketInterface(new RexSocket.RexSocket(ip));
            // Connected reads the logger through ActiveRex.Interface, so here only the connection is
            // tried; LoggerDetected reads the logger once it is the active interface.
            if (!Task.Run(async () => await socketInterface.StartConnection()).Result)
            {
                MessageBox.Show("No logger answers at " + ip + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ActiveRex.Interface is SocketInterface previous)
                previous.EndConnection();
            ActiveRex.Interface = socketInterface;
            Globals.AppSettings.ReXgenIp = ip.ToString();
            Globals.SaveAppSettings();
            DialogResult = DialogResult.OK;
        }
    }
}
