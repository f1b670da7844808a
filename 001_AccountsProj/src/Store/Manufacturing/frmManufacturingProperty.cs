/*
 * Edits one manufacturing property: its code, local and English names, sale and purchase invoice
 * properties, and an icon image. ShowPropertyForm sets the id and then opens the form. On load,
 * beginEdit either fetches that record or asks _fdm for a new one, then copies it into the
 * controls. The invoice properties and the image are written to the record as soon as they are
 * picked. The text fields are copied back only when Save runs endEdit, which persists the record
 * and shows the returned message.
 */
using System;
using System.Drawing;
using AppServer.AppCode;
using System.Windows.Forms;
using AppServer.BaseForm;
using Data.VO.Store.Manufacturing;
using FDM.Store.Manufacturing;
using System.IO;
using AppServer.Commons;
using DevExpress.XtraEditors.Controls;
using Data.VO.Store;
using WinControls;

namespace AccountsProj.Store.Manufacturing;

public class frmManufacturingProperty : AppFormBase
{
    private ManufacturingPropertyVO _manufacturingProperty;

    private ManufacturingPropertyFDM _fdm = new();
    /// <summary>
    /// Guid.Empty means a new record. ShowPropertyForm sets this before the form loads, because
    /// beginEdit reads it from the Load handler.
    /// </summary>
    private Guid _mpId = Guid.Empty;

    private System.ComponentModel.IContainer components;
    private WinToolStripItm tsManufacturingProperty;
    private WinTextBox tbCode;
    private WinTextBox tbLocalName;
    private WinTextBox tbEnglishName;
    private DevExpress.XtraEditors.PictureEdit pictureEdit;
    private WinButtonEdit stbInvoiceSaleProperty;
    private WinButtonEdit stbInvoicePurchaseProperty;

    public frmManufacturingProperty()
    {
        InitializeComponent();
    }

    private void frmManufacturingProperty_Load(object sender, EventArgs e)
    {
        try
        {
            beginEdit();
        }
        catch (Exception ex)
        {
            AppHelper.ShowException(ex);
        }
    }

    private void beginEdit()
    {
        if (_mpId != Guid.Empty)
            _manufacturingProperty = _fdm.GetManufacturingPropertyBy(_mpId);
        else
            _manufacturingProperty = _fdm.GetNew();

        tbCode.Text = _manufacturingProperty.Code;
        tbLocalName.Text = _manufacturingProperty.LocalName;
        tbEnglishName.Text = _manufacturingProperty.EnglishName;
        // The null-conditional shows an empty box when no invoice property is linked.
        stbInvoiceSaleProperty.Text = _manufacturingProperty.InvoiceSaleProperty?.Name;
        stbInvoicePurchaseProperty.Text = _manufacturingProperty.InvoicePurchaseProperty?.Name;

        // Load image from database if available
        if (_manufacturingProperty.ImageIco != null)
        {
            // The stream is left open because Image.FromStream needs it to stay open for the
            // image's lifetime.
            MemoryStream stream = new MemoryStream(_manufacturingProperty.ImageIco);
            Image loadedImage = Image.FromStream(stream);

            pictureEdit.Image = loadedImage;
        }
    }

    private void tsManufacturingProperty_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        try
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;

                case "btnSave":
                    endEdit();
                    break;

                case "btnDelete":
                    break;
            }
        }
        catch (Exception ex)
        {
            AppHelper.ShowException(ex);
        }
    }

    private void endEdit()
    {
        try
        {
            _manufacturingProperty.Code = tbCode.Text;
            _manufacturingProperty.LocalName = tbLocalName.Text;
            _manufacturingProperty.EnglishName = tbEnglishName.Text;

            // The pickers set the record's invoice properties when chosen. Here their text only
            // tells whether the user cleared the box, and a cleared box unlinks the property.
            if (string.IsNullOrEmpty(stbInvoiceSaleProperty.Text))
                _manufacturingProperty.InvoiceSaleProperty = null;

            if (string.IsNullOrEmpty(stbInvoicePurchaseProperty.Text))
                _manufacturingProperty.InvoicePurchaseProperty = null;

            // Persist's return value is shown to the user as is. Exceptions from it are shown by
            // the catch below.
            AppHelper.ShowMessage(_fdm.Persist(_manufacturingProperty));
        }
        catch (Exception ex)
        {
            AppHelper.ShowException(ex);
        }
    }

    private void pictureEdit_EditValueChanged(object sender, EventArgs e)
    {
        // Keeps ImageIco in step with the editor, so a loaded or changed picture is saved with the
        // record on the next Persist.
        _manufacturingProperty.ImageIco = _fdm.ConvertImageIcoToArray(pictureEdit.Image);
    }

    private void pictureEdit_DoubleClick(object sender, EventArgs e)
    {
        // LoadImage lets the user choose an image file. The new value then reaches the record
        // through pictureEdit_EditValueChanged.
        pictureEdit.LoadImage();
    }

    public void ShowPropertyForm(Guid propertId, bool isDialog = true)
    {
        _mpId = propertId;
        OpenForm(this, isDialog, true, false, false, null, true);
    }

    private void stbInvoiceSaleProperty_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        // A null result, or one that is not an InvoicePropertiesVO, leaves the current sale
        // property unchanged.
        var selected = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.SaleInvoiceProperties);

        if (selected != null)
        {
            var sIP = selected as InvoicePropertiesVO;

            if (sIP != null)
                _manufacturingProperty.InvoiceSaleProperty = sIP;
        }
    }

    private void stbInvoicePurchaseProperty_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        var selected = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.PurchaseInvoiceProperties);

        if (selected != null)
        {
            var pIP = selected as InvoicePropertiesVO;

            if (pIP != null)
                _manufacturingProperty.InvoicePurchaseProperty = pIP;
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
        tsManufacturingProperty = new WinControls.WinToolStripItm(components);
        tbCode = new WinControls.WinTextBox(components);
        tbLocalName = new WinControls.WinTextBox(components);
        tbEnglishName = new WinControls.WinTextBox(components);
        pictureEdit = new DevExpress.XtraEditors.PictureEdit();
        stbInvoiceSaleProperty = new WinControls.WinButtonEdit();
        stbInvoicePurchaseProperty = new WinControls.WinButtonEdit();
        ((System.ComponentModel.ISupportInitialize)pictureEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)stbInvoiceSaleProperty.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)stbInvoicePurchaseProperty.Properties).BeginInit();
        SuspendLayout();
        // 
        // tsManufacturingProperty
        // 
        tsManufacturingProperty.Location = new System.Drawing.Point(0, 0);
        tsManufacturingProperty.Name = "tsManufacturingProperty";
        tsManufacturingProperty.Size = new System.Drawing.Size(800, 38);
        tsManufacturingProperty.TabIndex = 0;
        tsManufacturingProperty.tb_KeyDown = null;
        tsManufacturingProperty.Text = "winToolStripItm1";
        tsManufacturingProperty.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(tsManufacturingProperty_ItemClicked);
        // 
        // tbCode
        // 
        tbCode.DecmailRound = 2;
        tbCode.DelayedTextChangedTimeout = 0;
        tbCode.IsDecmailRound = false;
        tbCode.Label = "Code";
        tbCode.LabelArabic = "الكود";
        tbCode.Location = new System.Drawing.Point(85, 42);
        tbCode.Name = "tbCode";
        tbCode.Size = new System.Drawing.Size(165, 20);
        tbCode.TabIndex = 5;
        // 
        // tbLocalName
        // 
        tbLocalName.DecmailRound = 2;
        tbLocalName.DelayedTextChangedTimeout = 0;
        tbLocalName.IsDecmailRound = false;
        tbLocalName.Label = "Local Name";
        tbLocalName.LabelArabic = "الاسم";
        tbLocalName.Location = new System.Drawing.Point(85, 69);
        tbLocalName.Name = "tbLocalName";
        tbLocalName.Size = new System.Drawing.Size(165, 20);
        tbLocalName.TabIndex = 7;
        // 
        // tbEnglishName
        // 
        tbEnglishName.DecmailRound = 2;
        tbEnglishName.DelayedTextChangedTimeout = 0;
        tbEnglishName.IsDecmailRound = false;
        tbEnglishName.Label = "English Name";
        tbEnglishName.LabelArabic = "الاسم الاجنبي";
        tbEnglishName.Location = new System.Drawing.Point(364, 69);
        tbEnglishName.Name = "tbEnglishName";
        tbEnglishName.Size = new System.Drawing.Size(165, 20);
        tbEnglishName.TabIndex = 8;
        // 
        // pictureEdit
        // 
        pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        pictureEdit.Location = new System.Drawing.Point(744, 41);
        pictureEdit.Name = "pictureEdit";
        pictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
        pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        pictureEdit.Size = new System.Drawing.Size(56, 47);
        pictureEdit.TabIndex = 412;
        pictureEdit.EditValueChanged += new System.EventHandler(pictureEdit_EditValueChanged);
        pictureEdit.DoubleClick += new System.EventHandler(pictureEdit_DoubleClick);
        // 
        // stbInvoiceSaleProperty
        // 
        stbInvoiceSaleProperty.Label = "Sale Property";
        stbInvoiceSaleProperty.LabelArabic = "فاتورة المبيع";
        stbInvoiceSaleProperty.Location = new System.Drawing.Point(85, 96);
        stbInvoiceSaleProperty.Name = "stbInvoiceSaleProperty";
        stbInvoiceSaleProperty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        stbInvoiceSaleProperty.Size = new System.Drawing.Size(165, 20);
        stbInvoiceSaleProperty.TabIndex = 413;
        stbInvoiceSaleProperty.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(stbInvoiceSaleProperty_ButtonClick);
        // 
        // stbInvoicePurchaseProperty
        // 
        stbInvoicePurchaseProperty.Label = "Purchase Property";
        stbInvoicePurchaseProperty.LabelArabic = "فاتورة الشراء";
        stbInvoicePurchaseProperty.Location = new System.Drawing.Point(364, 96);
        stbInvoicePurchaseProperty.Name = "stbInvoicePurchaseProperty";
        stbInvoicePurchaseProperty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        stbInvoicePurchaseProperty.Size = new System.Drawing.Size(165, 20);
        stbInvoicePurchaseProperty.TabIndex = 413;
        stbInvoicePurchaseProperty.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(stbInvoicePurchaseProperty_ButtonClick);
        // 
        // frmManufacturingProperty
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(800, 450);
        Controls.Add(stbInvoicePurchaseProperty);
        Controls.Add(stbInvoiceSaleProperty);
        Controls.Add(pictureEdit);
        Controls.Add(tbCode);
        Controls.Add(tbLocalName);
        Controls.Add(tbEnglishName);
        Controls.Add(tsManufacturingProperty);
        Name = "frmManufacturingProperty";
        Text = "Manufacturing Property";
        Load += new System.EventHandler(frmManufacturingProperty_Load);
        ((System.ComponentModel.ISupportInitialize)pictureEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)stbInvoiceSaleProperty.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)stbInvoicePurchaseProperty.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
