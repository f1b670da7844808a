/*
 * Edits display-screen settings: a serial port name and active flag, plus a file path stored on a
 * chosen second screen. Load fills the port list from the machine's serial ports, overlays the
 * saved config, binds the connected screens and preselects the one returned as first screen. Save
 * writes the port config back, then stores the file path on the selected screen. One shared Vfd
 * links the Connect button with the Line1 box, where each typed character is sent as a single
 * byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Data.CommonMethods;
using AppServer.DisplayScreen;
using AppServer.Configs;

namespace Settings.DisplayScreen
{
    public partial class ucDisplayScreen : UserControl
    {
        /// <summary>
        /// Loaded in Load and reused by Save, which changes and writes this same object.
        /// </summary>
        ConfigDisplayScreen _configDisplayScreen;
        /// <summary>
        /// Connected screens bound to cbScreen; Save finds the selected screen here by its Id.
        /// </summary>
        IList<Data.CommonMethods.SecondScreen> secondScreens;
        private AppServer.Configs.SecondScreenConfig _secondScreenConfig;
        /// <summary>
        /// One Vfd serves the whole control, so Connect, Disconnect and Line1 key presses all act
        /// on the same port.
        /// </summary>
        Vfd vfd = new Vfd();

        public ucDisplayScreen()
        {
            InitializeComponent();
        }

        private void ucDisplayScreen_Load(object sender, EventArgs e)
        {
            try
            {
                // Ports are listed first so that the saved PortName set below replaces the default
                // first-port selection.
                this.cbPortName.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                if (this.cbPortName.Items.Count > 0)
                {
                    this.cbPortName.SelectedIndex = 0;
                }
                _configDisplayScreen = ConfigDisplayScreen.GetConfigDisplayScreen();
                // Setting Text rather than SelectedIndex keeps a saved port name even when it is
                // not among the detected ports.
                this.cbPortName.Text = _configDisplayScreen.PortName;
                this.cbIsActive.Checked = _configDisplayScreen.IsActive;
                // The caption doubles as the connection state read by btnConnect_Click, so it must
                // start as Connect.
                this.btnConnect.Text = "Connect";

                secondScreens = SecondScreenConfig.GetConnctedScreens();
                this.cbScreen.ItemsDataSource = secondScreens;
                this.cbScreen.SelectedIndex = 0;
                this.cbScreen.DisplayMember = "DeviceName";
                this.cbScreen.ValueMember = "Id";
                this.cbScreen.Visible = true;

                // Get FirstScreens
                SecondScreen firstScreen;
                firstScreen = SecondScreenConfig.GetFirstScreens();
                if (firstScreen != null)
                {
                    // IndexOf compares with SecondScreen's Equals; with no match the selection
                    // stays on the first item, but the file path is still shown.
                    int i = secondScreens.IndexOf(firstScreen);
                    if (i >= 0)
                    {
                        this.cbScreen.SelectedIndex = i;
                    }
                    this.btnFilePath.Text = firstScreen.FilePath;
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported and the remaining load steps are skipped.
                MessageBox.Show(ex.Message, "Info", MessageBoxButtons.OK);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _configDisplayScreen.PortName = this.cbPortName.Text;
            _configDisplayScreen.IsActive = this.cbIsActive.Checked;
            ConfigDisplayScreen.Save(_configDisplayScreen);
            MessageBox.Show("Config Display Screen has been saved", "Saved", MessageBoxButtons.OK);


            // Save second screen 
            if (secondScreens != null && secondScreens.Count > 0)
            {
                // SelectedValue is the bound screen's Id through ValueMember; 0 stands for nothing
                // selected.
                int screenId = 0;
                if (cbScreen.SelectedValue != null)
                {
                    screenId = (int)cbScreen.SelectedValue;
                }
                // Only positive Ids are saved.
                if (screenId > 0)
                {
                    var screen = secondScreens.FirstOrDefault(o => o.Id == screenId);
                    screen.FilePath = this.btnFilePath.Text;
                    SecondScreenConfig.Save(screen);
                    AppServer.AppCode.AppHelper.ShowMessage("second Screen is been saved");
                }
            }
        }

        private async void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The caption is the only record of whether the port is open; it flips to
                // Disconnect only when Connect returns true.
                if (this.btnConnect.Text == "Connect")
                {
                    var portName = cbPortName.Text;
                    vfd.PortName = portName;
                    if (vfd.Connect())
                    {
                        this.btnConnect.Text = "Disconnect";
                    }
                }
                else
                {
                    vfd.Disconnect();
                    // Back to Connect, so the next click opens the port currently shown in
                    // cbPortName.
                    this.btnConnect.Text = "Connect";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Info", MessageBoxButtons.OK);
            }

        }

        private void tbLine1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                var ch = e.KeyChar;
                // The char is narrowed to its low byte, so 'A' (65) sends 65, while a character
                // above 255 loses its high bits; e.Handled stays false, so the character also
                // appears in the box.
                vfd.SendData((byte)ch);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Info", MessageBoxButtons.OK);
            }
        }

        private void btnFilePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            AppServer.Commons.WinControlExtention.GetFileFromLocalPC(btnFilePath);
            // An empty or null EditValue returns early and keeps the existing Text.
            if (string.IsNullOrEmpty(Convert.ToString(this.btnFilePath.EditValue)))
            {
                return;
            }
            this.btnFilePath.Text = Convert.ToString(this.btnFilePath.EditValue);
        }
    }
}
