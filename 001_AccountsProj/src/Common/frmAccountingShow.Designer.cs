using System;
using WinControls;

namespace AccountsProj.Common
{
    partial class frmAccountingShow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountingShow));
            this.wgSearch = new WinControls.WinGrouper();
            this.btnEdit = new System.Windows.Forms.PictureBox();
            this.btnNew = new System.Windows.Forms.PictureBox();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcSelect = new DevExpress.XtraGrid.GridControl();
            this.gvSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.winComboBox1 = new WinControls.WinComboBox();
            this.tbSearch = new WinControls.WinTextBox(this.components);
            this.wbSearch = new WinControls.WinButton();
            this.wgSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // wgSearch
            // 
            this.wgSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wgSearch.BackgroundColor = System.Drawing.Color.White;
            this.wgSearch.BackgroundGradientColor = System.Drawing.Color.White;
            this.wgSearch.BackgroundGradientMode = WinControls.WinGrouper.GroupBoxGradientMode.Vertical;
            this.wgSearch.BorderColor = System.Drawing.Color.Black;
            this.wgSearch.BorderThickness = 1F;
            this.wgSearch.Controls.Add(this.btnEdit);
            this.wgSearch.Controls.Add(this.btnNew);
            this.wgSearch.Controls.Add(this.btnAdd);
            this.wgSearch.Controls.Add(this.gcSelect);
            this.wgSearch.Controls.Add(this.winComboBox1);
            this.wgSearch.Controls.Add(this.tbSearch);
            this.wgSearch.Controls.Add(this.wbSearch);
            this.wgSearch.CustomGroupBoxColor = System.Drawing.Color.White;
            this.wgSearch.GroupImage = null;
            this.wgSearch.GroupTitle = "Search";
            this.wgSearch.Location = new System.Drawing.Point(1, 0);
            this.wgSearch.Name = "wgSearch";
            this.wgSearch.Padding = new System.Windows.Forms.Padding(20);
            this.wgSearch.PaintGroupBox = false;
            this.wgSearch.RoundCorners = 10;
            this.wgSearch.ShadowColor = System.Drawing.Color.DarkGray;
            this.wgSearch.ShadowControl = false;
            this.wgSearch.ShadowThickness = 3;
            this.wgSearch.Size = new System.Drawing.Size(463, 439);
            this.wgSearch.TabIndex = 351;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Image = global::AccountsProj.Properties.Resources.Edit_32x32;
            this.btnEdit.Location = new System.Drawing.Point(357, 12);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(30, 35);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.TabStop = false;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Image = global::AccountsProj.Properties.Resources.AddFile_32x32;
            this.btnNew.Location = new System.Drawing.Point(388, 15);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(30, 32);
            this.btnNew.TabIndex = 10;
            this.btnNew.TabStop = false;
            this.btnNew.Visible = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new System.Drawing.Point(420, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(40, 34);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gcSelect
            // 
            this.gcSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSelect.Location = new System.Drawing.Point(0, 78);
            this.gcSelect.MainView = this.gvSelect;
            this.gcSelect.Name = "gcSelect";
            this.gcSelect.Size = new System.Drawing.Size(463, 364);
            this.gcSelect.TabIndex = 6;
            this.gcSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelect});
            this.gcSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcSelect_KeyDown);
            // 
            // gvSelect
            // 
            this.gvSelect.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvSelect.GridControl = this.gcSelect;
            this.gvSelect.Name = "gvSelect";
            this.gvSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvSelect_KeyDown);
            this.gvSelect.Click += new System.EventHandler(this.gvSelect_Click);
            this.gvSelect.DoubleClick += new System.EventHandler(this.gvSelect_DoubleClick);
            // 
            // winComboBox1
            // 
            this.winComboBox1.ChekForItemExists = false;
            this.winComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.winComboBox1.FormattingEnabled = true;
            this.winComboBox1.Label = "Kind";
            this.winComboBox1.LabelArabic = "النوع";
            this.winComboBox1.Location = new System.Drawing.Point(98, 27);
            this.winComboBox1.Name = "winComboBox1";
            this.winComboBox1.ShowUnselectedItem = true;
            this.winComboBox1.Size = new System.Drawing.Size(158, 21);
            this.winComboBox1.TabIndex = 4;
            this.winComboBox1.Visible = false;
            this.winComboBox1.SelectedIndexChanged += new System.EventHandler(this.winComboBox1_SelectedIndexChanged);
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearch.DecmailRound = 2;
            this.tbSearch.DelayedTextChangedTimeout = 0;
            this.tbSearch.IsDecmailRound = false;
            this.tbSearch.Label = null;
            this.tbSearch.LabelArabic = null;
            this.tbSearch.Location = new System.Drawing.Point(98, 52);
            this.tbSearch.Name = "btnSearch";
            this.tbSearch.Size = new System.Drawing.Size(362, 20);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            // 
            // wbSearch
            // 
            this.wbSearch.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.wbSearch.BackColorLight = System.Drawing.Color.White;
            this.wbSearch.BtnShape = WinControls.emunType.BtnShape.Standard;
            this.wbSearch.BtnStyle = WinControls.emunType.XPStyle.Default;
            this.wbSearch.Location = new System.Drawing.Point(0, 52);
            this.wbSearch.Name = "wbSearch";
            this.wbSearch.Size = new System.Drawing.Size(75, 23);
            this.wbSearch.TabIndex = 2;
            this.wbSearch.Text = "Search";
            this.wbSearch.UseVisualStyleBackColor = true;
            this.wbSearch.Click += new System.EventHandler(this.wbSearch_Click);
            // 
            // frmSelectAccounting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 440);
            this.Controls.Add(this.wgSearch);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectAccounting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelect_FormClosing);
            this.Load += new System.EventHandler(this.frmSelect_Load);
            this.wgSearch.ResumeLayout(false);
            this.wgSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private WinButton wbSearch;
        private WinTextBox tbSearch;
        private WinGrouper wgSearch;
        private WinComboBox winComboBox1;
        private DevExpress.XtraGrid.GridControl gcSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelect;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private System.Windows.Forms.PictureBox btnNew;
        private System.Windows.Forms.PictureBox btnEdit;
    }
}
