/*
 * Installs and uninstalls a reminder Windows service for each database from this settings panel.
 * On load, the server list is fetched off the UI thread and fills the remote-machine combo. Save
 * builds a folder under a fixed root, named after the current connection's database. It writes
 * email templates there, copies the ReminderService folder from beside the application into it,
 * and serializes a config holding only the current connection, with the interval text as its
 * expiration. It then launches the service installer through cmd. Unregister runs the same
 * executable's uninstall from that folder, so the database name must match between the two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using AppServer;
using AppServer.AppCode;
using Data;
using Data.Emailing.Reminder;
using DevExpress.XtraBars.Alerter;
using Microsoft.Win32;
using Settings.Properties;

namespace Settings.Reminder
{
    public class ucReminderTaskRegister : UserControl
    {
        private IContainer components;

        private WinControls.WinComboBox cbRemoteMachine;

        private WinControls.WinTextBox tbTaskDefinition;

        private Button btnSave;

        private WinControls.WinTextBox tbIntervalMinute;

        private Button btnUnregister;

        private WinControls.WinButtonEdit stbReminderPath;
        private AlertControl alert=new AlertControl();

        /// <summary>
        /// Both click paths reset this to the root first, because PreRegestering appends the
        /// database name to it; without the reset a second save would nest one database folder
        /// inside another.
        /// </summary>
        private string DestinationPath= @"C:/SampleSoftService";

        public ucReminderTaskRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler is async void so the server lookup doesn't block the UI; when no server
        /// comes back, an alert is shown and the combo is left with no selection.
        /// </summary>
        private async void ucReminderTaskRegister_Load(object sender, EventArgs e)
        {
            ComboBox.ObjectCollection items = cbRemoteMachine.Items;
            // GetServers runs on the thread pool, and the await resumes on the UI thread, so the
            // items can be added directly.
            string[] Servers = await Task.Run(() => AppHelper.GetServers());

            items.AddRange(Servers);

            if (cbRemoteMachine.Items.Count==0)
            {
                alert.Show(this.Parent as Form, "Error", "No Server Found", "Error", AppServer.Properties.Resources.close16);
                return;
            }
            cbRemoteMachine.SelectedIndex = 0;
        }

        /// <summary>
        /// Any exception from the registration steps is shown as an alert with its message; folders
        /// and files already written by earlier steps stay on disk.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                PreRegestering();
            }
            catch (Exception exception)
            {
                alert.Show(this.Parent as Form, "Error", exception.Message, exception.Message, AppServer.Properties.Resources.close16);
            }
        }

        private void PreRegestering()
        {
      
                DestinationPath = @"C:/SampleSoftService";
                if (!System.IO.File.Exists(DestinationPath))
                {
                    System.IO.Directory.CreateDirectory(DestinationPath);
                }
                // For a database named Shop this gives C:/SampleSoftService/Shop, which
                // btnUnregister_Click rebuilds the same way.
                DestinationPath = DestinationPath + "/" + Connection.CurrentConnection.DataBaseName;
                System.IO.Directory.CreateDirectory(DestinationPath);
                System.IO.Directory.CreateDirectory(DestinationPath + @"/EntityEmailTemplate");
                new EntityEmailTemplate().CreateTemplate(DestinationPath + @"/EntityEmailTemplate");
                // The read-only task name box is overwritten with the install folder, replacing
                // its designer default.
                tbTaskDefinition.Text = DestinationPath;
           
                // The source folder is taken from the application's base directory; if it is
                // missing, GetDirectories throws before the config is written.
                string SourcePath = AppDomain.CurrentDomain.BaseDirectory + "ReminderService";

                //Now Create all of the directories
                foreach (string dirPath in System.IO.Directory.GetDirectories(SourcePath, "*",
                    SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(SourcePath, DestinationPath));

                //Copy all the files
                foreach (string newPath in System.IO.Directory.GetFiles(SourcePath, "*.*",
                    SearchOption.AllDirectories))
                    File.Copy(newPath, newPath.Replace(SourcePath, DestinationPath), true);

                // The loaded connection list is cleared so the written config holds only the
                // current connection.
                var configRoot = new Config();
                configRoot.Connections = Config.GetConnections();
                configRoot.Connections.Clear();
                // This sets the property on the shared current connection object itself, so the
                // new interval text stays on it for the rest of the session.
                Connection.CurrentConnection.DefaultExpiration = tbIntervalMinute.Text;
                configRoot.Connections.Add(Connection.CurrentConnection);
                var serializer = new XmlSerializer(typeof(Config));
                // StreamWriter replaces any config.xml left by an earlier save.
                using (var stream = new StreamWriter(DestinationPath + @"/config.xml"))
                {
                    serializer.Serialize(stream, configRoot);
                }

                // The runas verb asks Windows for elevation, and the working directory lets cmd
                // find ReminderService.exe in the copied folder; Start returns without waiting, so
                // the success alert appears before the install finishes.
                Process process = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.WindowStyle = ProcessWindowStyle.Maximized;
                startInfo.FileName = "cmd.exe";
                startInfo.WorkingDirectory = DestinationPath;
                startInfo.Verb = "runas";
                startInfo.Arguments = "/user:Administrator cmd/k ReminderService.exe install";
                process.StartInfo = startInfo;
                process.Start();

                // Opens the service's key under HKLM Services by the name from
                // getReminderServiceName, using an empty name when that returns null.
                RegistryKey newReminderService =
                    Registry.LocalMachine.OpenSubKey(
                        $@"SYSTEM\CurrentControlSet\Services\{AppHelper.getReminderServiceName(Connection.CurrentConnection) ?? ""}",
                        true);

                alert.Show(this.Parent as Form, "Info", "The Service has been registered", "Install", AppServer.Properties.Resources.smileys3D_1);
            
        }


        /// <summary>
        /// Gets the directory of the executing assembly
        /// </summary>
        /// <returns>The directory that holds this assembly</returns>
        string FileName
        {
            get
            {
                // Removes Settings.dll from the assembly path before taking its directory.
                return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.Replace(@"Settings.dll", ""));
            }
        }//Property: FileName

        private void btnUnregister_Click(object sender, EventArgs e)
        {
            try
            {
                // A true result from GetResultDialogResultDelete ends the handler without starting
                // anything.
                if (AppHelper.GetResultDialogResultDelete(""))
                {
                    return;
                }
                Process process = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.WindowStyle = ProcessWindowStyle.Maximized;
                startInfo.FileName = "cmd.exe";
                DestinationPath = @"C:/SampleSoftService";
                // The folder is rebuilt from the root and the current database name, matching
                // where PreRegestering installed; unlike install, no runas verb is set here.
                startInfo.WorkingDirectory = DestinationPath + "/" + Connection.CurrentConnection.DataBaseName;
                startInfo.Arguments = "/k ReminderService.exe uninstall";
                process.StartInfo = startInfo;

                process.Start();

                // The alert is shown once the process starts, not when the uninstall completes.
                alert.Show(this.Parent as Form, "Info", "The Service has been Unregistered", "Uninstall", AppServer.Properties.Resources.smileys3D_1);
            }
            catch (Exception exception)
            {
                alert.Show(this.Parent as Form, "Error", exception.Message, exception.Message, AppServer.Properties.Resources.close16);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            cbRemoteMachine = new WinControls.WinComboBox();
            tbTaskDefinition = new WinControls.WinTextBox(components);
            btnSave = new System.Windows.Forms.Button();
            tbIntervalMinute = new WinControls.WinTextBox(components);
            btnUnregister = new System.Windows.Forms.Button();
            stbReminderPath = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(stbReminderPath.Properties)).BeginInit();
            SuspendLayout();
            // 
            // cbRemoteMachine
            // 
            cbRemoteMachine.ChekForItemExists = false;
            cbRemoteMachine.FormattingEnabled = true;
            cbRemoteMachine.ItemsDataSource=null;
            cbRemoteMachine.Label = "Remote machine";
            cbRemoteMachine.LabelArabic = "الخادم";
            cbRemoteMachine.Location = new System.Drawing.Point(102, 81);
            cbRemoteMachine.Name = "cbRemoteMachine";
            cbRemoteMachine.ShowUnselectedItem = false;
            cbRemoteMachine.Size = new System.Drawing.Size(164, 21);
            cbRemoteMachine.TabIndex = 15;
            // 
            // tbTaskDefinition
            // 
            tbTaskDefinition.DecmailRound = 2;
            tbTaskDefinition.DelayedTextChangedTimeout = 0;
            tbTaskDefinition.IsDecmailRound = false;
            tbTaskDefinition.Label = "Task Name";
            tbTaskDefinition.LabelArabic = "الاسم";
            tbTaskDefinition.Location = new System.Drawing.Point(407, 109);
            tbTaskDefinition.Name = "tbTaskDefinition";
            tbTaskDefinition.ReadOnly = true;
            tbTaskDefinition.Size = new System.Drawing.Size(165, 20);
            tbTaskDefinition.TabIndex = 12;
            tbTaskDefinition.Text = "SampleSoftReminder";
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;

            btnSave.BackgroundImage = Resources.Save_32x32;
            btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnSave.Location = new System.Drawing.Point(658, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(63, 34);
            btnSave.TabIndex = 22;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // tbIntervalMinute
            // 
            tbIntervalMinute.DecmailRound = 2;
            tbIntervalMinute.DelayedTextChangedTimeout = 0;
            tbIntervalMinute.IsDecmailRound = false;
            tbIntervalMinute.Label = "Minute Interval";
            tbIntervalMinute.LabelArabic = "كل دقيقة";
            tbIntervalMinute.Location = new System.Drawing.Point(407, 81);
            tbIntervalMinute.Name = "tbIntervalMinute";
            tbIntervalMinute.Size = new System.Drawing.Size(165, 20);
            tbIntervalMinute.TabIndex = 12;
            tbIntervalMinute.Text = "10";
            // 
            // btnUnregister
            // 
            btnUnregister.Anchor = System.Windows.Forms.AnchorStyles.Top;
          
            btnUnregister.BackgroundImage = Resources.close16;
            btnUnregister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnUnregister.Location = new System.Drawing.Point(589, 3);
            btnUnregister.Name = "btnUnregister";
            btnUnregister.Size = new System.Drawing.Size(63, 34);
            btnUnregister.TabIndex = 22;
            btnUnregister.UseVisualStyleBackColor = true;
            btnUnregister.Click += btnUnregister_Click;
            // 
            // stbReminderPath
            // 
            stbReminderPath.Label = "Reminder Path";
            stbReminderPath.LabelArabic = "مسار المنبه";
            stbReminderPath.Location = new System.Drawing.Point(102, 109);
            stbReminderPath.Name = "stbReminderPath";
            stbReminderPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            stbReminderPath.Properties.ReadOnly = true;
            stbReminderPath.Size = new System.Drawing.Size(164, 20);
            stbReminderPath.TabIndex = 28;
            // 
            // ucReminderTaskRegister
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(stbReminderPath);
            Controls.Add(btnUnregister);
            Controls.Add(btnSave);
            Controls.Add(cbRemoteMachine);
            Controls.Add(tbTaskDefinition);
            Controls.Add(tbIntervalMinute);
            Name = "ucReminderTaskRegister";
            Size = new System.Drawing.Size(724, 167);
            Load += ucReminderTaskRegister_Load;
            ((System.ComponentModel.ISupportInitialize)(stbReminderPath.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
