/*
 * Edits one template. TemplateShow stores which id to load and then opens the form. The Load
 * handler calls beginEdit, which fetches a new template for an empty id or the stored one
 * otherwise, and copies its fields into the controls. Save runs EndEdit, which writes the controls
 * back onto that same _template, persists it, shows the store's reply and closes the form. The
 * parent is set on _template directly by the select button rather than read from stbParent's text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.VO.Commons;
using FDM.Commons;
using AppServer.Commons;
using AppServer.AppCode;
using Data.VO.Accounts;
using AppServer.Translataion;

namespace AppServer.BaseForm
{
    public class frmTemplateItem : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinComboBox cbKind;
        private WinControls.WinToolStripItm tsTemplate;
        private WinControls.WinComboBox cbType;
        private WinControls.WinButtonEdit stbParent;

        TemplateVO _template = new TemplateVO();
        TemplateFDM _fdm = new TemplateFDM();

        /// <summary>
        /// Guid.Empty means a new template is created. It is set only by TemplateShow, before Load
        /// runs.
        /// </summary>
        Guid _templateId = Guid.Empty;

        public frmTemplateItem()
        {
            InitializeComponent();
        }

        private void frmTemplateItem_Load(object sender, EventArgs e)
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

        void beginEdit()
        {
            if (_templateId ==Guid.Empty)
            {
                _template = new TemplateVO();
                _template = _fdm.GetNew();
            }
            else _template = _fdm.GetById(_templateId);

            // The type box lists AccountVO.NodeTypes and the kind box lists TemplateVO.Kinds, each
            // preselected from the loaded template.
            cbType.EnumDataSource = typeof(AccountVO.NodeTypes);
            cbType.SelectedValue = _template.NodeType;

            cbKind.EnumDataSource = typeof(TemplateVO.Kinds);
            cbKind.SelectedValue = _template.Kind;
            tbCode.Text = _template.Code;
            tbEnglishName.Text = _template.EnglishName;
            tbLocalName.Text = _template.LocalName;
            tbNumber.Text = _template.Number.ToString();

            // A template without a parent leaves the box empty, which EndEdit later treats as "no
            // parent".
            stbParent.Text = _template.Parent?.Name;

            tbLocalName.Focus();
        }

        private void tsTemplate_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit": this.Close(); break;
                case "btnSave":
                    // A refused save (an empty name ...) is shown, and the item stays open.
                    try { EndEdit(); }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                // The reply from Delete is discarded and the form closes without reloading
                // anything.
                case "btnDelete":
                    if (_template == null) return;
                    _ = _fdm.Delete(_template.Id);
                    this.Close();
                    break;
                case "btnPrint": AppFormBase.currentObj = _template; break;

                default: break;

            }
        }

        void EndEdit()
        {
            // SelectedValue is unboxed to each enum, so an empty selection throws here. Save's
            // handler then shows the error and the form stays open.
            _template.Kind = (TemplateVO.Kinds)cbKind.SelectedValue;
            _template.NodeType = (AccountVO.NodeTypes)cbType.SelectedValue;
            _template.Code = tbCode.Text;
            _template.EnglishName = tbEnglishName.Text;
            _template.LocalName = tbLocalName.Text;
            // tbNumber is disabled and read-only, so this only parses back the number that
            // beginEdit showed. Empty or non-numeric text throws a FormatException, which the save
            // handler catches.
            _template.Number = Convert.ToInt32(tbNumber.Text);

            // Clearing the box is the only way to drop a parent. Any other text keeps whatever the
            // select button last assigned to _template.Parent.
            if(stbParent.Text.Equals(string.Empty))
            {
                _template.Parent = null;
            }

            // If Persist throws, Close is skipped and the form stays open for correction.
            AppHelper.ShowMessage(this, _fdm.Persist(_template));
            this.Close();
        }

        private void tbLocalName_Leave(object sender, EventArgs e)
        {
            // Both texts are passed in, and the result always replaces the English box. Leaving
            // the English box does the reverse with TranslateToArabic.
            tbEnglishName.Text = TranslatHelper.TranslateToEnglish(tbLocalName.Text, tbEnglishName.Text);
        }

        private void tbEnglishName_Leave(object sender, EventArgs e)
        {
            tbLocalName.Text = TranslatHelper.TranslateToArabic(tbEnglishName.Text, tbLocalName.Text);
        }

        /// <summary>
        /// default(Guid) is Guid.Empty, so calling with no id opens a new template. Unlike
        /// frmTemplates.FormShow, isDialog defaults to true here.
        /// </summary>
        public void TemplateShow(Guid templateId = default(Guid),bool isDialog=true)
        {
            this._templateId = templateId;
            OpenForm(this, isDialog, false, false, false, null, true);
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // The "as" cast yields null when the selection is not a TemplateVO, which also clears
            // the parent.
            _template.Parent = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.TemplateMain) as TemplateVO;
        }

        /// <summary>
        /// Choosing ChildNode disables the box, so that choice cannot be changed back from this
        /// control. Any other value keeps it enabled.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((AccountVO.NodeTypes)cbType.SelectedValue == AccountVO.NodeTypes.ChildNode)
            {
                cbType.Enabled = false;
            }
            else
            {
                cbType.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.cbKind = new WinControls.WinComboBox();
            this.tsTemplate = new WinControls.WinToolStripItm(this.components);
            this.cbType = new WinControls.WinComboBox();
            this.stbParent = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.Enabled = false;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(101, 54);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(159, 20);
            this.tbNumber.TabIndex = 254;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(381, 54);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(159, 20);
            this.tbCode.TabIndex = 2;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(101, 81);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(159, 20);
            this.tbLocalName.TabIndex = 0;
            this.tbLocalName.Leave += new System.EventHandler(this.tbLocalName_Leave);
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(381, 81);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(159, 20);
            this.tbEnglishName.TabIndex = 1;
            this.tbEnglishName.Leave += new System.EventHandler(this.tbEnglishName_Leave);
            // 
            // cbKind
            // 
            this.cbKind.ChekForItemExists = false;
            this.cbKind.FormattingEnabled = true;
            this.cbKind.ItemsDataSource = null;
            this.cbKind.Label = "Kind";
            this.cbKind.LabelArabic = "النوع";
            this.cbKind.Location = new System.Drawing.Point(101, 134);
            this.cbKind.Name = "cbKind";
            this.cbKind.ShowUnselectedItem = false;
            this.cbKind.Size = new System.Drawing.Size(159, 21);
            this.cbKind.TabIndex = 3;
            // 
            // tsTemplate
            // 
            this.tsTemplate.Location = new System.Drawing.Point(0, 0);
            this.tsTemplate.Name = "tsTemplate";
            this.tsTemplate.Size = new System.Drawing.Size(683, 38);
            this.tsTemplate.TabIndex = 248;
            this.tsTemplate.tb_KeyDown = null;
            this.tsTemplate.Text = "winToolStripItm1";
            this.tsTemplate.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTemplate_ItemClicked);
            // 
            // cbType
            // 
            this.cbType.ChekForItemExists = false;
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemsDataSource = null;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(101, 107);
            this.cbType.Name = "cbType";
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(159, 21);
            this.cbType.TabIndex = 260;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // stbParent
            // 
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(381, 107);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbParent.Size = new System.Drawing.Size(159, 20);
            this.stbParent.TabIndex = 272;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // frmTemplateItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 173);
            this.Controls.Add(this.stbParent);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.cbKind);
            this.Controls.Add(this.tsTemplate);
            this.MaximizeBox = false;
            this.Name = "frmTemplateItem";
            this.Text = "Template Item";
            this.Load += new System.EventHandler(this.frmTemplateItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
