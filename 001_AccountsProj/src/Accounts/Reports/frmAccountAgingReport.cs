/*
 * Builds an account aging report as a pivot grid. On load it fills the option controls from the
 * defaults held in `_search`, aligns the options panel and defines the pivot fields. The Refresh
 * button copies the options into the shared `_search` object, clears filters whose boxes are
 * empty, awaits the aging rows and binds them to the grid. The select buttons write their picks
 * straight into `_search`, and the print actions read `_list` and `_search` as the last refresh
 * and selections left them.
 */
using Data.VO.Accounts ;
using FDM.Accounts ;
using System ;
using System.Collections.Generic ;
using System.Windows.Forms ;
using DevExpress.XtraPivotGrid ;
using AppServer.AppCode ;
using AppServer.BaseForm ;
using AppServer.Commons ;
using Data ;
using Data.VO.Commons ;
using WinControls ;

namespace AccountsProj.Accounts.Reports
{
	public partial class frmAccountAgingReport : AppFormBase
	{
		/// <summary>
		/// Rows from the last refresh; null until Refresh runs, and passed to printing through
		/// currentObj.
		/// </summary>
		IList<AccountAgingVO> _list;

		AccountFDM _fdm = new AccountFDM();
		/// <summary>
		/// Shared search state that refreshGrid, the select buttons and the print header all read
		/// or write.
		/// </summary>
		AccountFDM.Search _search = new AccountFDM.Search();

		#region Constractor

		public frmAccountAgingReport():base()
		{
			InitializeComponent ( ) ;
		}

		private void frmInvoiceVoucherReport_Load(object sender, EventArgs e)
		{
			// InitializeSearch copies the default day and count periods from `_search` into the
			// text boxes, so it runs before any refresh reads them back.
			InitializeSearch();

			layOutControls() ;
			createGrid();
		}
			
		private void layOutControls() {
			
				ExtensionMethods.AlignControlsInNavGroup( ref this.pivotGridControl1 , ref this.navBarGroupControlContainer1 , this.Height ,this.tsInvoiceVoucherReport.Height ,  0 ) ;
			
		}

		private void createGrid()
		{
			PivotGridField fieldCustomerName = new PivotGridField("CodeName", PivotArea.RowArea );
			fieldCustomerName.Caption = "Name"  ;
			fieldCustomerName.Width = 200 ;
			pivotGridControl1.Fields.Add(fieldCustomerName);

			PivotGridField fieldPeriodOrder = new PivotGridField("PeriodOrder", PivotArea.ColumnArea );
			fieldPeriodOrder.Caption = "PeriodOrder"  ;
			fieldPeriodOrder.Width = 100 ;
			// Sorting periods by their order number keeps the aging columns in sequence rather
			// than by period name.
			fieldPeriodOrder.SortOrder = PivotSortOrder.Ascending ;
			pivotGridControl1.Fields.Add ( fieldPeriodOrder ) ;

			PivotGridField fieldPeriodName = new PivotGridField("DurationPeriod", PivotArea.ColumnArea );
			fieldPeriodName.Caption = "DurationPeriod";
			fieldPeriodName.Width = 100 ;
			fieldPeriodName.pivotGridFieldNumberFormat();
			pivotGridControl1.Fields.Add ( fieldPeriodName ) ;

			PivotGridField fieldPeriodBalance = new PivotGridField("BalancePeriod", PivotArea.DataArea );
			fieldPeriodBalance.Caption = "BalancePeriod"  ;
			fieldPeriodBalance.Width = 100 ;
			fieldPeriodBalance.pivotGridFieldNumberFormat();

			pivotGridControl1.Fields.Add ( fieldPeriodBalance ) ;

            // Debit and Credit are hidden data fields; pivotGridControl1_CustomSummary replaces
            // their totals.
            Debit = new PivotGridField("Debit", PivotArea.DataArea);
            Debit.Caption = "Debit";
			Debit.Width = 100;
            Debit.Visible = false ;
            Debit.pivotGridFieldNumberFormat();

            pivotGridControl1.Fields.Add(Debit) ;

            Credit = new PivotGridField("Credit", PivotArea.DataArea);
            Credit.Caption = "Credit";
            Credit.Width = 100;
            Credit.Visible = false;
            Credit.pivotGridFieldNumberFormat();

            pivotGridControl1.Fields.Add(Credit);

            PivotGridField fieldKindDescription = new PivotGridField("KindDescription", PivotArea.RowArea);
            fieldKindDescription.Caption = "Kind";
			fieldKindDescription.Width = 100;
			pivotGridControl1.Fields.Add(fieldKindDescription );

			// Only these five captions are translated; Debit and Credit keep their English
			// captions.
			if ( AppHelper.RightToLeft )
			{
				fieldPeriodOrder.Caption = "الدورة";
				fieldCustomerName.Caption = "إسم ";
				fieldPeriodName.Caption = "الفترة";
				fieldPeriodBalance.Caption = "الرصيد" ;
				fieldKindDescription.Caption = "النوع" ;
			}

			pivotGridControl1.OptionsBehavior.HorizontalScrolling = PivotGridScrolling.Control ;

			// Restoring runs after every field is added so the saved layout can apply to them;
			// OnFormClosing saves under the same key, this.Name.
			pivotGridControl1.RestorePivotGridControlLayoutFromXml( this.Name );
		}

		protected override void OnFormClosing( FormClosingEventArgs e )
		{
			pivotGridControl1.SavePivotGridControlLayoutToXml( this.Name ) ;
			base.OnFormClosing( e );
		}

		#endregion

		#region WinToolStrip Events

		private void tsInvoiceVoucherReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			switch (e.ClickedItem.Name)
			{
				case "btnExit":
					this.Close();
					break;
				case "btnPrint":
						// Only hands the loaded rows over; this is null if Refresh has not run.
						currentObj = _list;                    
					break;

				case "btnPrintDefault":
						// Header label/value pairs for the default print. The customer, branch and
						// date come from `_search`, so they reflect the last refresh and button
						// picks rather than the current box contents.
						PrintDefaultHelper.tupleList = new List<Tuple<string , string>>()
						{
							Tuple.Create<string , string>( this.Text , this.Text),
							Tuple.Create<string , string>( (AppHelper.RightToLeft ? "تقرير" : "Report") , (AppHelper.RightToLeft ? " تقادم الحساب" : "Account Aging ") ),
							Tuple.Create<string , string>(AppHelper.RightToLeft ? "اسم العميل" :"Client Name",_search.CustomerSupplier?.Name),
							Tuple.Create<string , string>(AppHelper.RightToLeft ? cbKind.LabelArabic : cbKind.Label , cbKind.Text ) ,
							Tuple.Create<string , string>(AppHelper.RightToLeft ? dtToDate.LabelArabic : dtToDate.Label , _search.To.ToShortDateString()) ,
							Tuple.Create<string , string>(AppHelper.RightToLeft ? cbCurrency.LabelArabic : cbCurrency.Label , cbCurrency.Text ) ,				
							Tuple.Create<string , string>(AppHelper.RightToLeft ? stbBranch.LabelArabic : stbBranch.Label , _search.Branch?.Name ) ,															  
								Tuple.Create<string , string>( AppHelper.RightToLeft ? "" : "" , ""            ) ,                              
						};
							pivotGridControl1.ShowPivotGridPrintDefault();
					break;
				case "btnRefresh":
					refreshGrid();
					break;
				case "btnShowCustomization":
					pivotGridControl1.ShowCustomizationPivotGridControl(this.Name);
					break;
			}
		}

		#endregion

		#region Data

		private void InitializeSearch()
		{
			cbCurrency.DataSource = _fdm.GetCurrencies(true, false);
			cbCurrency.DisplayMember = "Name";
			cbCurrency.ValueMember = "Id";

			cbKind.ItemsDataSource = EnumHelper.ToBindingList<AccountVO.AccountTypes>(AccountVO.AccountTypes.CUSTOMERS, AccountVO.AccountTypes.SUPPLIERS);

			tbDaysPeriod.Text = Convert.ToString(_search.DaysPeriodAging);
			tbCountPeriod.Text = Convert.ToString(_search.CountPeriod);
		}
			
		private async void refreshGrid()
		{
			_search.To = dtToDate.DateTime;
			// Convert.ToInt32 throws a FormatException if the text is empty or not a whole number.
			_search.DaysPeriodAging = Convert.ToInt32(tbDaysPeriod.Text);
			_search.CountPeriod = Convert.ToInt32(tbCountPeriod.Text);


            // A pick made through a select button stays in `_search` until its box text is empty
            // here, which is the only place it is dropped.
            if (stbCostCenter.Text.Equals(""))
            {
		    _search.CostCenter = null;
            }

            if (stbBranch.Text.Equals("")){
                _search.Branch = null;			
            }
            // An index of -1 means no currency is chosen. Otherwise SelectedValue is the currency
            // Id Guid, because ValueMember was set to "Id" in InitializeSearch.
            if (cbCurrency.SelectedIndex == -1)
            {
                _search.Currency = null;
            }
            else
            {
                _search.Currency = (Guid)cbCurrency.SelectedValue;
            }
            _search.AccountType = (AccountVO.AccountTypes)cbKind.SelectedValue;

            if (string.IsNullOrEmpty(stbCustomer.Text))
            {
                _search.CustomerSupplier = null;
            }

            // The await keeps the UI responsive; the grid is only rebound once the rows arrive.
            _list = await _fdm.GetAccountAgingReportBy(_search);

			pivotGridControl1.DataSource = _list;
		}
		private void stbCustomer_SelectClick( object sender, EventArgs e )
		{
			// The `as` cast leaves the filter null when the dialog returns nothing of this type.
			this._search.CustomerSupplier = ( sender as WinControls.WinButtonEdit ).ShowEntitySelect( frmServerSelect.Kinds.CUSTOMER , Guid.Empty ) as CustomerSupplierVO;
		}
		private void stbCostCenter_SelectClick( object sender, EventArgs e )
		{
			this._search.CostCenter = ( sender as WinControls.WinButtonEdit ).ShowEntitySelect( frmServerSelect.Kinds.COST_CENTER , Guid.Empty ) as CostCenterVO;
		}
		private void stbBranch_SelectClick( object sender, EventArgs e )
		{
			this._search.Branch = ( sender as WinControls.WinButtonEdit ).ShowEntitySelect( frmServerSelect.Kinds.BRANCH , Guid.Empty ) as BranchVO;
		}
		#endregion
        private PivotGridField Debit;
        private PivotGridField Credit;
		private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
		{
			// For the hidden Debit and Credit fields, each cell shows the net of Credit minus
			// Debit over its underlying rows. For example, rows (Credit 100, Debit 30) and (Credit
			// 0, Debit 50) give 70 - 50 = 20. Both fields show this same value, and with no rows
			// CustomValue is never set.
			if ( e.DataField == Credit || e.DataField == Debit )
			{
				var DrillDownDS = e.CreateDrillDownDataSource();
				decimal customValue = 0 ;
				for ( int i = 0 ; i < DrillDownDS.RowCount ; ++i )
				{
					var drillDownRow = DrillDownDS[ i ];
					customValue += (decimal)drillDownRow[ Credit ] - (decimal)drillDownRow[ Debit ] ;
					e.CustomValue = customValue ;
				}
			}
		}
		private void navBarControl_SizeChanged( object sender, EventArgs e )
		{
			// Resizes the grid against the panel's new width, allowing for the toolbar height.
			ExtensionMethods.navBarControl_SizeChanged( ref this.navBarControl , ref pivotGridControl1 , this.tsInvoiceVoucherReport , this.Height , this.Width ) ;
		}
	}
}
