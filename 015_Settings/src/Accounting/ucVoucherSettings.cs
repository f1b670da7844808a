/*
 * Loads the voucher settings record through SettingsFDM when the control loads, falling back to a
 * new empty record, and on save persists that record and shows the returned message.
 */
#nullable disable
namespace Settings.Accounting;

using AppServer;
using Data;
using Data.VO;
using Data.VO.Settings;
using FDM;
using FDM.Settings;
using WinControls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class ucVoucherSettings : UserControl
{
  private VoucherSettingsVO _voucherSettings = new VoucherSettingsVO();
  private SettingsFDM _fdm = new SettingsFDM();
  private IContainer components = null;
  private WinDateTime dtFinancialYearStart;
  private WinDateTime dtFinancialYearEnd;
  private Button btnSave;

  public ucVoucherSettings() => this.InitializeComponent();

  private void ucVoucherSettings_Load(object sender, EventArgs e) => this.beginEdit();

  private void beginEdit()
  {
    this._voucherSettings = this._fdm.GetVoucherSettings();
    // A null result means nothing is stored yet; the fallback keeps endEdit from passing null to
    // Persist.
    if (this._voucherSettings != null)
      return;
    this._voucherSettings = new VoucherSettingsVO();
  }

  /// <summary>
  /// Persist returns a message string, which the MessageBox shows as is; the record is sent as held
  /// since load.
  /// </summary>
  private void endEdit() => MessageBox.Show(this._fdm.Persist(this._voucherSettings));

  private void btnSave_Click(object sender, EventArgs e) => this.endEdit();

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.dtFinancialYearStart = new WinDateTime();
    this.dtFinancialYearEnd = new WinDateTime();
    this.btnSave = new Button();
    this.SuspendLayout();
    this.dtFinancialYearStart.CustomFormat = "dd/MM/yyyy hh: mm: ss";
    this.dtFinancialYearStart.Format = DateTimePickerFormat.Short;
    this.dtFinancialYearStart.IsNull = false;
    this.dtFinancialYearStart.Label = "Fin.YearStart";
    this.dtFinancialYearStart.LabelArabic = "بداية السنة المالية";
    this.dtFinancialYearStart.Location = new Point(125, 33);
    this.dtFinancialYearStart.Name = "dtFinancialYearStart";
    this.dtFinancialYearStart.Size = new Size(124, 20);
    this.dtFinancialYearStart.TabIndex = 2;
    this.dtFinancialYearEnd.CustomFormat = "dd/MM/yyyy hh: mm: ss";
    this.dtFinancialYearEnd.Format = DateTimePickerFormat.Short;
    this.dtFinancialYearEnd.IsNull = false;
    this.dtFinancialYearEnd.Label = "Fi.YearEnd";
    this.dtFinancialYearEnd.LabelArabic = "نهاية السنة المالية";
    this.dtFinancialYearEnd.Location = new Point(125, 59);
    this.dtFinancialYearEnd.Name = "dtFinancialYearEnd";
    this.dtFinancialYearEnd.Size = new Size(127, 20);
    this.dtFinancialYearEnd.TabIndex = 2;
    this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.btnSave.BackgroundImage = global::Settings.Properties.Resources.Save_32x32;
    this.btnSave.BackgroundImageLayout = ImageLayout.Center;
    this.btnSave.Location = new Point(418, 3);
    this.btnSave.Name = "btnSave";
    this.btnSave.Size = new Size(38, 34);
    this.btnSave.TabIndex = 148;
    this.btnSave.UseVisualStyleBackColor = true;
    this.btnSave.Click += new EventHandler(this.btnSave_Click);
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add(this.btnSave);
    this.Controls.Add(this.dtFinancialYearEnd);
    this.Controls.Add(this.dtFinancialYearStart);
    this.Name = nameof (ucVoucherSettings);
    this.Size = new Size(459, 139);
    this.Load += new EventHandler(this.ucVoucherSettings_Load);
    this.ResumeLayout(false);
  }
}
