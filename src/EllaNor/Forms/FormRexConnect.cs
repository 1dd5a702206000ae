using EllaNor.Objects;
using EllaNor.RexSocket;
using System.Drawing;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Connects to a logger over TCP/IP: the address typed in or picked (the last one used) becomes
    /// the active interface and is remembered in the settings.
    /// </summary>
    public class FormRexConnect : Form
    {
        private readonly ComboBox tbIp;

        public FormRexConnect()
        {
            Text = "Connect over TCP/IP";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(280, 90);
            Controls.Add(new Label { Text = "Logger IP address:", Bounds = new Rectangle(10, 14, 110, 20) });
            tbIp = new ComboBox { Text = Globals.AppSettings.ReXgenIp, Bounds = new Rectangle(125, 10, 145, 22) };
            if (!string.IsNullOrEmpty(Globals.AppSettings.ReXgenIp))
                tbIp.Items.Add(Globals.AppSettings.ReXgenIp);
            Button btnConnect = new Button { Text = "Connect", Bounds = new Rectangle(110, 52, 75, 28) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(195, 52, 75, 28) };
            btnConnect.Click += BtnConnect_Click;
            Controls.AddRange(new Control[] { tbIp, btnConnect, btnCancel });
            AcceptButton = btnConnect;
            CancelButton = btnCancel;
        }

        private void BtnConnect_Click(object sender, System.EventArgs e)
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
