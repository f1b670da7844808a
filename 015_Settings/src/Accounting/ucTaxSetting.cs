/*
 * Edits the default sales tax, the default purchase tax and the global tax setting in one panel.
 * On load, beginEdit fetches each record through TaxFDM, or builds a new one when none exists, and
 * copies its values into the editors. The account pickers write their choice straight onto the
 * held tax objects. On save, the handler copies editor values back and persists the sales tax,
 * then the purchase tax, then the setting, showing an alert after each. The three held objects are
 * shared between load, the pickers and save, so what is saved is what beginEdit loaded plus the
 * user's edits.
 */
#nullable disable
namespace Settings.Accounting;

using AppServer;
using AppServer.Commons;
using AppServer.BaseForm;
using Data;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Settings;
using FDM;
using FDM.Accounts;
using FDM.Settings;
using WinControls;
using WinControls.DevExpressControls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Alerter;
using DevExpress.Data;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class ucTaxSetting : UserControl
{
  /// <summary>
  /// Held between load and save; beginEdit replaces it with the stored default or a fresh record.
  /// </summary>
  private TaxVO _taxSale = new TaxVO();
  private TaxVO _taxPurchase = new TaxVO();
  private TaxSettingVO _taxSetting = new TaxSettingVO();
  private TaxFDM _fdm = new TaxFDM();
  /// <summary>
  /// Message returned by the most recent Persist call, shown in the alert that follows it.
  /// </summary>
  private string msg = "";
  private IContainer components = null;
  private WinCheckBox cbTaxEnable;
  private WinTextBox tbLocalName;
  private WinTextBox tbPercentageTax;
  private WinTextBox tbEnglishName;
  private GroupControl groupSaleTax;
  private GroupControl groupPurchaseTax;
  private WinTextBox tbEnglishNamePurchase;
  private WinTextBox tbPercentagePurchase;
  private WinTextBox tbLocalNamePurchase;
  private Button btnSave;
  private DevDateEdit dtLockTransactions;
  private WinButtonEdit stbAccountSaleTax;
  private WinButtonEdit stbAccountPurchaseTax;

  public ucTaxSetting() => this.InitializeComponent();

  private void ucTaxSetting_Load(object sender, EventArgs e) => this.beginEdit();

  private void beginEdit()
  {
    // A null result means no default of this kind is stored yet, so a new tax from GetNewTax is
    // used instead.
    this._taxSale = this._fdm.GetDefaultTax(TaxVO.TaxKinds.SalesTaxOnInvoice);
    if (this._taxSale == null)
    {
      this._taxSale = this._fdm.GetNewTax();
      this._taxSale.TaxKind = TaxVO.TaxKinds.SalesTaxOnInvoice;
    }
    this.tbPercentageTax.Text = this._taxSale.PercentageTax.ToString();
    this.tbEnglishName.Text = this._taxSale.EnglishName;
    this.tbLocalName.Text = this._taxSale.LocalName;
    // An empty text stands for no linked account.
    this.stbAccountSaleTax.Text = this._taxSale.AccountTax != null ? this._taxSale.AccountTax.Name : "";
    this._taxPurchase = this._fdm.GetDefaultTax(TaxVO.TaxKinds.PurchaseTaxOnInvoice);
    if (this._taxPurchase == null)
    {
      this._taxPurchase = this._fdm.GetNewTax();
      this._taxPurchase.TaxKind = TaxVO.TaxKinds.SalesTaxOnInvoice;
    }
    this.tbPercentagePurchase.Text = this._taxPurchase.PercentageTax.ToString();
    this.tbEnglishNamePurchase.Text = this._taxPurchase.EnglishName;
    this.tbLocalNamePurchase.Text = this._taxPurchase.LocalName;
    this.stbAccountPurchaseTax.Text = this._taxPurchase.AccountTax != null ? this._taxPurchase.AccountTax.Name : "";
    this._taxSetting = this._fdm.GetTaxSetting();
    if (this._taxSetting == null)
      this._taxSetting = new TaxSettingVO();
    this.cbTaxEnable.Checked = this._taxSetting.TaxEnable;
    // Overwrites the sample date set in InitializeComponent with the stored value.
    this.dtLockTransactions.DateTime = this._taxSetting.LockTransactions;
  }

  private void btnSave_Click(object sender, EventArgs e)
  {
    AlertControl alertControl = new AlertControl();
    alertControl.FormShowingEffect = (AlertFormShowingEffect) 5;
    try
    {
      // Convert.ToDecimal throws on text that is not a number, which jumps to the catch, and steps
      // already done stay done. For example, a valid sales percentage with "abc" as the purchase
      // percentage saves the sales tax and shows its alert before the error alert.
      this._taxSale.PercentageTax = Convert.ToDecimal(this.tbPercentageTax.Text);
      this._taxSale.EnglishName = this.tbEnglishName.Text;
      this._taxSale.LocalName = this.tbLocalName.Text;
      this._taxSale.IsDefault = true;
      this.msg = this._fdm.Persist(this._taxSale);
      alertControl.Show(this.Parent as Form, "Notification", this.msg, ".......", AppServer.Properties.Resources.ApplyOk);
      this._taxPurchase.PercentageTax = Convert.ToDecimal(this.tbPercentagePurchase.Text);
      this._taxPurchase.EnglishName = this.tbEnglishNamePurchase.Text;
      this._taxPurchase.LocalName = this.tbLocalNamePurchase.Text;
      this._taxPurchase.IsDefault = true;
      // The kind is set on every save, so the stored purchase tax carries PurchaseTaxOnInvoice
      // whatever kind it held after load.
      this._taxPurchase.TaxKind = TaxVO.TaxKinds.PurchaseTaxOnInvoice;
      // A new purchase tax took its number at load, before the new sales tax took the same one.
      if (this._taxPurchase.Id == Guid.Empty)
      {
        // Only Number and Code are taken from this fresh record; the rest of it is discarded.
        TaxVO fresh = this._fdm.GetNewTax();
        this._taxPurchase.Number = fresh.Number;
        this._taxPurchase.Code = fresh.Code;
      }
      this.msg = this._fdm.Persist(this._taxPurchase);
      alertControl.Show(this.Parent as Form, "Notification", this.msg, ".......", AppServer.Properties.Resources.ApplyOk);
      this._taxSetting.TaxEnable = this.cbTaxEnable.Checked;
      this._taxSetting.LockTransactions = this.dtLockTransactions.DateTime;
      this.msg = this._fdm.Persist(this._taxSetting);
      alertControl.Show(this.Parent as Form, "Notification", this.msg, ".......", AppServer.Properties.Resources.ApplyOk);
    }
    catch (Exception ex)
    {
      // Any exception from parsing or persisting ends here, so the records after the failing step
      // in the sequence are not saved.
      alertControl.Show(this.Parent as Form, "Error", ex.Message, ".......", Settings.Properties.Resources.close16);
    }
  }

  private void stbAccountSaleTax_SelectClick(object sender, EventArgs e)
  {
    // Any result that is not an AccountVO, null included, clears the account on the held sales
    // tax; the change is stored only when save runs.
    object selected = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.AccountReferance);
    if (!(selected is AccountVO account))
      account = null;
    this._taxSale.AccountTax = account;
  }

  private void stbAccountPurchaseTax_SelectClick(object sender, EventArgs e)
  {
    object selected = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.AccountReferance);
    if (!(selected is AccountVO account))
      account = null;
    this._taxPurchase.AccountTax = account;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the layout and wires the Load, save Click and both SelectClick handlers; Load is what
  /// triggers beginEdit.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new Container();
    EditorButtonImageOptions imageOptions1 = new EditorButtonImageOptions();
    SerializableAppearanceObject appearance1 = new SerializableAppearanceObject();
    SerializableAppearanceObject appearanceHovered1 = new SerializableAppearanceObject();
    SerializableAppearanceObject appearancePressed1 = new SerializableAppearanceObject();
    SerializableAppearanceObject appearanceDisabled1 = new SerializableAppearanceObject();
    this.groupSaleTax = new GroupControl();
    this.stbAccountSaleTax = new WinButtonEdit();
    this.tbEnglishName = new WinTextBox(this.components);
    this.tbPercentageTax = new WinTextBox(this.components);
    this.tbLocalName = new WinTextBox(this.components);
    this.groupPurchaseTax = new GroupControl();
    this.tbEnglishNamePurchase = new WinTextBox(this.components);
    this.tbPercentagePurchase = new WinTextBox(this.components);
    this.tbLocalNamePurchase = new WinTextBox(this.components);
    this.btnSave = new Button();
    this.cbTaxEnable = new WinCheckBox();
    this.dtLockTransactions = new DevDateEdit();
    this.stbAccountPurchaseTax = new WinButtonEdit();
    ((System.ComponentModel.ISupportInitialize) this.groupSaleTax).BeginInit();
    this.groupSaleTax.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) this.stbAccountSaleTax.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.groupPurchaseTax).BeginInit();
    this.groupPurchaseTax.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) this.dtLockTransactions.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.dtLockTransactions.Properties.CalendarTimeProperties).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.stbAccountPurchaseTax.Properties).BeginInit();
    this.SuspendLayout();
    this.groupSaleTax.Controls.Add(this.stbAccountSaleTax);
    this.groupSaleTax.Controls.Add(this.tbEnglishName);
    this.groupSaleTax.Controls.Add(this.tbPercentageTax);
    this.groupSaleTax.Controls.Add(this.tbLocalName);
    this.groupSaleTax.Location = new Point(0, 37);
    this.groupSaleTax.Name = "groupSaleTax";
    this.groupSaleTax.Size = new Size(580, 116);
    this.groupSaleTax.TabIndex = 16;
    this.groupSaleTax.Text = "Sale Tax";
    this.stbAccountSaleTax.Label = "Account";
    this.stbAccountSaleTax.LabelArabic = "الحساب";
    this.stbAccountSaleTax.Location = new Point(87, 59);
    this.stbAccountSaleTax.Name = "stbAccountSaleTax";
    this.stbAccountSaleTax.Properties.Buttons.AddRange(new EditorButton[2]
    {
      new EditorButton(ButtonPredefines.Close, "", -1, true, true, true, imageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), appearance1, appearanceHovered1, appearancePressed1, appearanceDisabled1, "", (object) null, (SuperToolTip) null, DevExpress.Utils.ToolTipAnchor.Default),
      new EditorButton(ButtonPredefines.Right)
    });
    this.stbAccountSaleTax.Size = new Size(154, 20);
    this.stbAccountSaleTax.TabIndex = 21;
    this.stbAccountSaleTax.SelectClick += new EventHandler(this.stbAccountSaleTax_SelectClick);
    this.tbEnglishName.DecmailRound = 2;
    this.tbEnglishName.DelayedTextChangedTimeout = 0;
    this.tbEnglishName.IsDecmailRound = false;
    this.tbEnglishName.Label = "English Name";
    this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
    this.tbEnglishName.Location = new Point(340, 33);
    this.tbEnglishName.Name = "tbEnglishName";
    this.tbEnglishName.Size = new Size(154, 21);
    this.tbEnglishName.TabIndex = 15;
    this.tbPercentageTax.DecmailRound = 2;
    this.tbPercentageTax.DelayedTextChangedTimeout = 0;
    this.tbPercentageTax.IsDecmailRound = false;
    this.tbPercentageTax.Label = "Percentage";
    this.tbPercentageTax.LabelArabic = "النسبة";
    this.tbPercentageTax.Location = new Point(340, 59);
    this.tbPercentageTax.Name = "tbPercentageTax";
    this.tbPercentageTax.Size = new Size(154, 21);
    this.tbPercentageTax.TabIndex = 12;
    this.tbLocalName.DecmailRound = 2;
    this.tbLocalName.DelayedTextChangedTimeout = 0;
    this.tbLocalName.IsDecmailRound = false;
    this.tbLocalName.Label = "Local Name";
    this.tbLocalName.LabelArabic = "الاسم";
    this.tbLocalName.Location = new Point(87, 33);
    this.tbLocalName.Name = "tbLocalName";
    this.tbLocalName.Size = new Size(154, 21);
    this.tbLocalName.TabIndex = 11;
    this.groupPurchaseTax.Controls.Add(this.stbAccountPurchaseTax);
    this.groupPurchaseTax.Controls.Add(this.tbEnglishNamePurchase);
    this.groupPurchaseTax.Controls.Add(this.tbPercentagePurchase);
    this.groupPurchaseTax.Controls.Add(this.tbLocalNamePurchase);
    this.groupPurchaseTax.Location = new Point(0, 159);
    this.groupPurchaseTax.Name = "groupPurchaseTax";
    this.groupPurchaseTax.Size = new Size(580, 116);
    this.groupPurchaseTax.TabIndex = 16;
    this.groupPurchaseTax.Text = "Purchase Tax";
    this.tbEnglishNamePurchase.DecmailRound = 2;
    this.tbEnglishNamePurchase.DelayedTextChangedTimeout = 0;
    this.tbEnglishNamePurchase.IsDecmailRound = false;
    this.tbEnglishNamePurchase.Label = "English Name";
    this.tbEnglishNamePurchase.LabelArabic = "الاسم الاجنبي";
    this.tbEnglishNamePurchase.Location = new Point(340, 33);
    this.tbEnglishNamePurchase.Name = "tbEnglishNamePurchase";
    this.tbEnglishNamePurchase.Size = new Size(154, 21);
    this.tbEnglishNamePurchase.TabIndex = 15;
    this.tbPercentagePurchase.DecmailRound = 2;
    this.tbPercentagePurchase.DelayedTextChangedTimeout = 0;
    this.tbPercentagePurchase.IsDecmailRound = false;
    this.tbPercentagePurchase.Label = "Percentage";
    this.tbPercentagePurchase.LabelArabic = "النسبة";
    this.tbPercentagePurchase.Location = new Point(340, 59);
    this.tbPercentagePurchase.Name = "tbPercentagePurchase";
    this.tbPercentagePurchase.Size = new Size(154, 21);
    this.tbPercentagePurchase.TabIndex = 12;
    this.tbLocalNamePurchase.DecmailRound = 2;
    this.tbLocalNamePurchase.DelayedTextChangedTimeout = 0;
    this.tbLocalNamePurchase.IsDecmailRound = false;
    this.tbLocalNamePurchase.Label = "Local Name";
    this.tbLocalNamePurchase.LabelArabic = "الاسم";
    this.tbLocalNamePurchase.Location = new Point(87, 33);
    this.tbLocalNamePurchase.Name = "tbLocalNamePurchase";
    this.tbLocalNamePurchase.Size = new Size(154, 21);
    this.tbLocalNamePurchase.TabIndex = 11;
    this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.btnSave.BackgroundImage = global::Settings.Properties.Resources.Save_32x32;
    this.btnSave.BackgroundImageLayout = ImageLayout.Center;
    this.btnSave.Location = new Point(542, 0);
    this.btnSave.Name = "btnSave";
    this.btnSave.Size = new Size(38, 34);
    this.btnSave.TabIndex = 18;
    this.btnSave.UseVisualStyleBackColor = true;
    this.btnSave.Click += new EventHandler(this.btnSave_Click);
    this.cbTaxEnable.AutoSize = true;
    this.cbTaxEnable.FromValue = new Decimal(new int[4]{ 0, 0, 0, 0 });
    this.cbTaxEnable.IsLabelTop = false;
    this.cbTaxEnable.Label = "Enable Tax";
    this.cbTaxEnable.LabelArabic = "تفعيل الضريبة";
    this.cbTaxEnable.Location = new Point(87, 11);
    this.cbTaxEnable.Name = "cbTaxEnable";
    this.cbTaxEnable.Size = new Size(15, 14);
    this.cbTaxEnable.TabIndex = 0;
    this.cbTaxEnable.ToValue = new Decimal(new int[4]{ 0, 0, 0, 0 });
    this.cbTaxEnable.UseVisualStyleBackColor = true;
    this.dtLockTransactions.DateTypes = DateTypes.DateTime;
    this.dtLockTransactions.EditValue = new DateTime(2024, 7, 16, 9, 27, 46, 127);
    this.dtLockTransactions.Label = "Lock Transactions";
    this.dtLockTransactions.LabelArabic = "قفل الحركات";
    this.dtLockTransactions.Location = new Point(87, 282);
    this.dtLockTransactions.Name = "dtLockTransactions";
    this.dtLockTransactions.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.dtLockTransactions.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.dtLockTransactions.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
    this.dtLockTransactions.Properties.MaskSettings.Set("mask", "d");
    this.dtLockTransactions.Properties.UseMaskAsDisplayFormat = true;
    this.dtLockTransactions.Size = new Size(154, 20);
    this.dtLockTransactions.TabIndex = 23;
    this.stbAccountPurchaseTax.Label = "Account";
    this.stbAccountPurchaseTax.LabelArabic = "الحساب";
    this.stbAccountPurchaseTax.Location = new Point(87, 59);
    this.stbAccountPurchaseTax.Name = "stbAccountPurchaseTax";
    this.stbAccountPurchaseTax.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton()
    });
    this.stbAccountPurchaseTax.Size = new Size(154, 20);
    this.stbAccountPurchaseTax.TabIndex = 21;
    this.stbAccountPurchaseTax.SelectClick += new EventHandler(this.stbAccountPurchaseTax_SelectClick);
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add(this.dtLockTransactions);
    this.Controls.Add(this.btnSave);
    this.Controls.Add(this.groupPurchaseTax);
    this.Controls.Add(this.groupSaleTax);
    this.Controls.Add(this.cbTaxEnable);
    this.Name = nameof (ucTaxSetting);
    this.Size = new Size(587, 318);
    this.Load += new EventHandler(this.ucTaxSetting_Load);
    ((System.ComponentModel.ISupportInitialize) this.groupSaleTax).EndInit();
    this.groupSaleTax.ResumeLayout(false);
    this.groupSaleTax.PerformLayout();
    ((System.ComponentModel.ISupportInitialize) this.stbAccountSaleTax.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.groupPurchaseTax).EndInit();
    this.groupPurchaseTax.ResumeLayout(false);
    this.groupPurchaseTax.PerformLayout();
    ((System.ComponentModel.ISupportInitialize) this.dtLockTransactions.Properties.CalendarTimeProperties).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.dtLockTransactions.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.stbAccountPurchaseTax.Properties).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
