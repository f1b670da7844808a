/*
 * A user control for editing how many days (29 or 30) each of the twelve Hijri months has in a
 * chosen year. Loading the control and changing the year both call beginEdit, which fetches that
 * year's record from _fdm and fills the twelve month spinners from it. The Save button calls
 * endEdit, which copies the year and the spinner values back into the same record, passes it to
 * Persist and shows the returned text in a message box.
 */
namespace Settings
{
    using Data.VO.Settings;
    using FDM.Settings;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WinControls;

    public class ucHijriDate : UserControl
    {
        // Fields
        private IContainer components = null;
        /// <summary>
        /// Holds the record most recently fetched by beginEdit; endEdit overwrites its fields
        /// before saving it.
        /// </summary>
        private HijriYearVO _hijriYear = new HijriYearVO();
        private SettingsFDM _fdm = new SettingsFDM();
        private WinNumeric nMuharram;
        private WinNumeric nSafar;
        private WinNumeric nRabi1;
        private WinNumeric nRabi2;
        private WinNumeric nJumada1;
        private WinNumeric nJumada2;
        private WinNumeric nRajab;
        private WinNumeric nShaban;
        private WinNumeric nRamadan;
        private WinNumeric nShawwal;
        private WinNumeric nZulkadah;
        private WinNumeric nZulhijjah;
        private WinButton btnSave;
        private WinNumeric nYears;
        // Methods
        public ucHijriDate()
        {
            this.InitializeComponent();
        }

        private void ucGeneral_Load(object sender, EventArgs e)
        {
            this.beginEdit();
        }

        private void beginEdit()
        {
            // Replaces the record, so any unsaved month edits are lost when the year changes.
            this._hijriYear = this._fdm.GetHijriYearBy(Convert.ToInt32(this.nYears.Value));
            this.nMuharram.Value = this._hijriYear.Muḥarram1;
            this.nSafar.Value = this._hijriYear.Safar2;
            this.nRabi1.Value = this._hijriYear.FirstRabi3;
            this.nRabi2.Value = this._hijriYear.SecondRabi4;
            this.nJumada1.Value = this._hijriYear.FirstJumada5;
            this.nJumada2.Value = this._hijriYear.SecondJumada6;
            this.nRajab.Value = this._hijriYear.Rajab7;
            this.nShaban.Value = this._hijriYear.Shabaan8;
            this.nRamadan.Value = this._hijriYear.Ramadan9;
            this.nShawwal.Value = this._hijriYear.Shawal10;
            this.nZulkadah.Value = this._hijriYear.Zulqaadah11;
            this.nZulhijjah.Value = this._hijriYear.Zulhijjah12;
        }

        /// <summary>
        /// Fires only on user changes, because the handler is attached after the designer sets the
        /// initial value; the Load event does the first fetch.
        /// </summary>
        private void nYears_ValueChanged(object sender, EventArgs e)
        {
            this.beginEdit();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.endEdit();
        }

        private void endEdit()
        {
            // The year is taken from the selector, so the saved record carries the year shown on
            // screen.
            this._hijriYear.HijriYear = (int)this.nYears.Value;
            this._hijriYear.Muḥarram1 = (int)this.nMuharram.Value;
            this._hijriYear.Safar2 = (int)this.nSafar.Value;
            this._hijriYear.FirstRabi3 = (int)this.nRabi1.Value;
            this._hijriYear.SecondRabi4 = (int)this.nRabi2.Value;
            this._hijriYear.FirstJumada5 = (int)this.nJumada1.Value;
            this._hijriYear.SecondJumada6 = (int)this.nJumada2.Value;
            this._hijriYear.Rajab7 = (int)this.nRajab.Value;
            this._hijriYear.Shabaan8 = (int)this.nShaban.Value;
            this._hijriYear.Ramadan9 = (int)this.nRamadan.Value;
            this._hijriYear.Shawal10 = (int)this.nShawwal.Value;
            this._hijriYear.Zulqaadah11 = (int)this.nZulkadah.Value;
            this._hijriYear.Zulhijjah12 = (int)this.nZulhijjah.Value;
            try
            {
                // Any exception from Persist is caught here and shown as its message, so it does
                // not escape the click handler.
                MessageBox.Show(this._fdm.Persist(this._hijriYear));
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Month spinners allow 29 to 30 and start at 29; the year spinner allows 1400 (0x578) to
        /// 1500 (0x5dc) and starts at 1400.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnSave = new WinButton();
            this.nZulhijjah = new WinNumeric(this.components);
            this.nJumada2 = new WinNumeric(this.components);
            this.nZulkadah = new WinNumeric(this.components);
            this.nJumada1 = new WinNumeric(this.components);
            this.nShawwal = new WinNumeric(this.components);
            this.nRabi2 = new WinNumeric(this.components);
            this.nRamadan = new WinNumeric(this.components);
            this.nRabi1 = new WinNumeric(this.components);
            this.nShaban = new WinNumeric(this.components);
            this.nSafar = new WinNumeric(this.components);
            this.nRajab = new WinNumeric(this.components);
            this.nYears = new WinNumeric(this.components);
            this.nMuharram = new WinNumeric(this.components);
            this.nZulhijjah.BeginInit();
            this.nJumada2.BeginInit();
            this.nZulkadah.BeginInit();
            this.nJumada1.BeginInit();
            this.nShawwal.BeginInit();
            this.nRabi2.BeginInit();
            this.nRamadan.BeginInit();
            this.nRabi1.BeginInit();
            this.nShaban.BeginInit();
            this.nSafar.BeginInit();
            this.nRajab.BeginInit();
            this.nYears.BeginInit();
            this.nMuharram.BeginInit();
            base.SuspendLayout();
            this.btnSave.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnSave.BackColorLight = System.Drawing.Color.White;
            this.btnSave.BtnShape = WinControls.emunType.BtnShape.Standard;
            this.btnSave.BtnStyle = WinControls.emunType.XPStyle.Silver;
            this.btnSave.Location = new System.Drawing.Point(4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnSave.TabIndex = 0x1c;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.nZulhijjah.Label = "Zulhijjah";
            this.nZulhijjah.LabelArabic = "ذو الحجة";
            this.nZulhijjah.Location = new System.Drawing.Point(0x13b, 0xdd);
            this.nZulhijjah.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nZulhijjah.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nZulhijjah.Name = "nZulhijjah";
            this.nZulhijjah.Size = new System.Drawing.Size(120, 20);
            this.nZulhijjah.TabIndex = 2;
            this.nZulhijjah.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nJumada2.Label = "Jumada 2";
            this.nJumada2.LabelArabic = "جمادى الثانية";
            this.nJumada2.Location = new System.Drawing.Point(0x52, 0xdd);
            this.nJumada2.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nJumada2.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nJumada2.Name = "nJumada2";
            this.nJumada2.Size = new System.Drawing.Size(120, 20);
            this.nJumada2.TabIndex = 2;
            this.nJumada2.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nZulkadah.Label = "Zulkadah";
            this.nZulkadah.LabelArabic = "ذو القعدة";
            this.nZulkadah.Location = new System.Drawing.Point(0x13b, 194);
            this.nZulkadah.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nZulkadah.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nZulkadah.Name = "nZulkadah";
            this.nZulkadah.Size = new System.Drawing.Size(120, 20);
            this.nZulkadah.TabIndex = 2;
            this.nZulkadah.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nJumada1.Label = "Jumada 1";
            this.nJumada1.LabelArabic = "جمادى الاولى";
            this.nJumada1.Location = new System.Drawing.Point(0x52, 194);
            this.nJumada1.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nJumada1.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nJumada1.Name = "nJumada1";
            this.nJumada1.Size = new System.Drawing.Size(120, 20);
            this.nJumada1.TabIndex = 2;
            this.nJumada1.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nShawwal.Label = "Shawwal";
            this.nShawwal.LabelArabic = "شوال";
            this.nShawwal.Location = new System.Drawing.Point(0x13b, 0xa7);
            this.nShawwal.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nShawwal.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nShawwal.Name = "nShawwal";
            this.nShawwal.Size = new System.Drawing.Size(120, 20);
            this.nShawwal.TabIndex = 2;
            this.nShawwal.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nRabi2.Label = "Rabi 2";
            this.nRabi2.LabelArabic = "ربيع الثاني";
            this.nRabi2.Location = new System.Drawing.Point(0x52, 0xa7);
            this.nRabi2.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nRabi2.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nRabi2.Name = "nRabi2";
            this.nRabi2.Size = new System.Drawing.Size(120, 20);
            this.nRabi2.TabIndex = 2;
            this.nRabi2.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nRamadan.Label = "Ramadan";
            this.nRamadan.LabelArabic = "رمضان";
            this.nRamadan.Location = new System.Drawing.Point(0x13b, 140);
            this.nRamadan.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nRamadan.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nRamadan.Name = "nRamadan";
            this.nRamadan.Size = new System.Drawing.Size(120, 20);
            this.nRamadan.TabIndex = 2;
            this.nRamadan.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nRabi1.Label = "Rabi 1";
            this.nRabi1.LabelArabic = "ربيع الاول";
            this.nRabi1.Location = new System.Drawing.Point(0x52, 140);
            this.nRabi1.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nRabi1.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nRabi1.Name = "nRabi1";
            this.nRabi1.Size = new System.Drawing.Size(120, 20);
            this.nRabi1.TabIndex = 2;
            this.nRabi1.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nShaban.Label = "Shaban";
            this.nShaban.LabelArabic = "شعبان";
            this.nShaban.Location = new System.Drawing.Point(0x13b, 0x71);
            this.nShaban.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nShaban.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nShaban.Name = "nShaban";
            this.nShaban.Size = new System.Drawing.Size(120, 20);
            this.nShaban.TabIndex = 2;
            this.nShaban.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nSafar.Label = "Safar";
            this.nSafar.LabelArabic = "صفر";
            this.nSafar.Location = new System.Drawing.Point(0x52, 0x71);
            this.nSafar.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nSafar.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nSafar.Name = "nSafar";
            this.nSafar.Size = new System.Drawing.Size(120, 20);
            this.nSafar.TabIndex = 2;
            this.nSafar.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nRajab.Label = "Rajab";
            this.nRajab.LabelArabic = "رجب";
            this.nRajab.Location = new System.Drawing.Point(0x13b, 0x56);
            this.nRajab.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nRajab.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nRajab.Name = "nRajab";
            this.nRajab.Size = new System.Drawing.Size(120, 20);
            this.nRajab.TabIndex = 2;
            this.nRajab.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nYears.Label = "Hijri Year";
            this.nYears.LabelArabic = "السنة الهجرية";
            this.nYears.Location = new System.Drawing.Point(0xc5, 40);
            this.nYears.Maximum = new decimal(new int[]
            {
            0x5dc,
            0,
            0,
            0
            });
            this.nYears.Minimum = new decimal(new int[]
            {
            0x578,
            0,
            0,
            0
            });
            this.nYears.Name = "nYears";
            this.nYears.Size = new System.Drawing.Size(120, 20);
            this.nYears.TabIndex = 2;
            this.nYears.Value = new decimal(new int[]
            {
            0x578,
            0,
            0,
            0
            });
            this.nYears.ValueChanged += new EventHandler(this.nYears_ValueChanged);
            this.nMuharram.Label = "Muharram";
            this.nMuharram.LabelArabic = "محرم";
            this.nMuharram.Location = new System.Drawing.Point(0x52, 0x56);
            this.nMuharram.Maximum = new decimal(new int[]
            {
            30,
            0,
            0,
            0
            });
            this.nMuharram.Minimum = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            this.nMuharram.Name = "nMuharram";
            this.nMuharram.Size = new System.Drawing.Size(120, 20);
            this.nMuharram.TabIndex = 2;
            this.nMuharram.Value = new decimal(new int[]
            {
            29,
            0,
            0,
            0
            });
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.nZulhijjah);
            base.Controls.Add(this.nJumada2);
            base.Controls.Add(this.nZulkadah);
            base.Controls.Add(this.nJumada1);
            base.Controls.Add(this.nShawwal);
            base.Controls.Add(this.nRabi2);
            base.Controls.Add(this.nRamadan);
            base.Controls.Add(this.nRabi1);
            base.Controls.Add(this.nShaban);
            base.Controls.Add(this.nSafar);
            base.Controls.Add(this.nRajab);
            base.Controls.Add(this.nYears);
            base.Controls.Add(this.nMuharram);
            base.Name = "ucGeneral";
            base.Size = new System.Drawing.Size(0x20c, 0x103);
            base.Load += new EventHandler(this.ucGeneral_Load);
            this.nZulhijjah.EndInit();
            this.nJumada2.EndInit();
            this.nZulkadah.EndInit();
            this.nJumada1.EndInit();
            this.nShawwal.EndInit();
            this.nRabi2.EndInit();
            this.nRamadan.EndInit();
            this.nRabi1.EndInit();
            this.nShaban.EndInit();
            this.nSafar.EndInit();
            this.nRajab.EndInit();
            this.nYears.EndInit();
            this.nMuharram.EndInit();
            base.ResumeLayout(false);
        }
    }
}
