/*
 * Lets a user browse and edit the company's cost conditions in a grid and send the edits back to
 * the server. On load, the rows are fetched through the business object into a DataSet, wrapped in
 * a DataView and bound to the grid, and every later toolbar action works on that same DataSet.
 * New, delete and cell edits change only the local DataSet; save sends GetChanges to the server
 * and undo discards the edits with RejectChanges. The parent's menus are disabled on load and
 * enabled again on each exit path before Close. A failed load sets isError, which lets exit close
 * without asking to save.
 */
#region System
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
#endregion

#region CrystalDecisions
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
#endregion

namespace Bralatia.Truck.Client {
	#region Class frmCostConditionInput
    /// <summary>
    /// Form for maintaining the cost conditions.
    /// </summary>
	public class frmCostConditionInput:frmSuperChild0 {
		#region Variables declaration
		private System.ComponentModel.Container components = null;

		//business object for the cost conditions
		private Bralatia.Truck.Business.CostConditions costCondition = new Bralatia.Truck.Business.CostConditions();

		//DataSet holding the query result
		private DataSet costConditions = null;		
		#endregion

		#region Constructor, Dispose
		/// <summary>
		/// Constructor
		/// </summary>
		public frmCostConditionInput(frmMain parent,Bralatia.Truck.Business.Assist iAssist)
		{
			// InitializeComponent runs before MdiParent and assist are set; assist is read only
			// later, when Load fires and the company id is needed.
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; everything else is left to the base
			// form's Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostConditionInput));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.txtNavigation.Location = new System.Drawing.Point(280, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Location = new System.Drawing.Point(224, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(56, 16);
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(408, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
			this.dg.CaptionText = "                      收费情况列表";
			this.dg.Location = new System.Drawing.Point(0, 0);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(392, 368);
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
			this.txtQuery.Location = new System.Drawing.Point(64, 424);
			this.txtQuery.Name = "txtQuery";
			this.lblQuery.Location = new System.Drawing.Point(8, 427);
			this.lblQuery.Name = "lblQuery";
			this.pn.Name = "pn";
			this.pn.Size = new System.Drawing.Size(392, 368);
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmCostConditionInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmCostConditionInput";
			this.Text = "收费情况设置";
			this.Load += new System.EventHandler(this.frmCostConditionInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		#region Event Handler
		//form load
		private void frmCostConditionInput_Load(object sender, System.EventArgs e)
		{
			// Menus are disabled as soon as the form loads; the exit button calls EnableMenu on
			// each branch before closing.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try{
				this.Cursor = Cursors.WaitCursor;
				//fetch the cost conditions of the company
				costConditions = costCondition.GetCostConditions(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex){
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a failure the toolbar is passed to ZeroButton, and isError makes the exit
				// button close at once without checking for unsaved changes.
				ZeroButton(tb);
				isError = true;
				return;
			}
			//database returned an error
			if(costConditions == null){
				// Here the failure is signalled by a null result rather than an exception, and it
				// gets the same handling as a thrown error.
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
				return;
			}
			else{
				//create the DataGrid style
				try{
					// The style built here only applies because its MappingName equals the table
					// name "CostConditions" used for the DataView.
					CreateStyles(dg);
					dv = new DataView(costConditions.Tables["CostConditions"]);
					// AllowNew is off so the grid offers no blank append row; rows are added only
					// through the New button, which fills the key and audit columns.
					dv.AllowNew = false;
					dg.DataSource = dv;
					int count = costConditions.Tables["CostConditions"].Rows.Count;
					// The navigator shows position 0 for an empty table and 1 otherwise, matching
					// the first grid row being current after binding.
					if(count == 0)
						this.txtNavigation.Text = UpdateNavigator(0,count,"种收费情况");
					else
						this.txtNavigation.Text = UpdateNavigator(1,count,"种收费情况");
				}
				catch(Exception ex){
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					isError = true;
				}
			}
		}
		//create the DataGrid style
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			System.Windows.Forms.DataGridTableStyle ts1 = new System.Windows.Forms.DataGridTableStyle();
			ts1.MappingName = "CostConditions";
			ts1.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);	
			System.Windows.Forms.DataGridTextBoxColumn dgtextBoxColCode = new System.Windows.Forms.DataGridTextBoxColumn();
			dgtextBoxColCode.HeaderText = "收费情况编号";
			dgtextBoxColCode.MappingName = "CostConditionId";
			// Width 0 hides the id column but keeps it as grid column 0, which the delete button
			// reads to find the matching DataRow; ReadOnly keeps the key from being edited.
			dgtextBoxColCode.Width = 0;
			dgtextBoxColCode.NullText = "";
			dgtextBoxColCode.Alignment = HorizontalAlignment.Left;
			dgtextBoxColCode.ReadOnly = true;
			System.Windows.Forms.DataGridTextBoxColumn dgtextBoxColDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			dgtextBoxColDescription.HeaderText = "收费情况名称";
			dgtextBoxColDescription.MappingName = "CostConditionName";
			dgtextBoxColDescription.Width = 100;
			dgtextBoxColDescription.NullText = "";
			dgtextBoxColDescription.Alignment = HorizontalAlignment.Left;
			System.Windows.Forms.DataGridTextBoxColumn dgtextBoxColType = new System.Windows.Forms.DataGridTextBoxColumn();
			dgtextBoxColType.HeaderText = "收费级别";
			dgtextBoxColType.MappingName = "CostConditionGrade";
			dgtextBoxColType.Width = 60;
			dgtextBoxColType.NullText = "";
			dgtextBoxColType.Alignment = HorizontalAlignment.Left;
			System.Windows.Forms.DataGridTextBoxColumn dgtextBoxColMemo = new System.Windows.Forms.DataGridTextBoxColumn();
			dgtextBoxColMemo.HeaderText = "备注信息";
			dgtextBoxColMemo.MappingName = "Remark";
			dgtextBoxColMemo.Width = 170;
			dgtextBoxColMemo.NullText = "";
			dgtextBoxColMemo.Alignment = HorizontalAlignment.Left;
			ts1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {dgtextBoxColCode,
			dgtextBoxColDescription,dgtextBoxColType,dgtextBoxColMemo});
			dg.TableStyles.Add(ts1);
		}
		//current cell of the grid changed
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try{
				// Deleted rows drop out of the DataView, so the total shown is the undeleted count
				// rather than Rows.Count; RowNumber is zero-based, hence the +1.
				if(costConditions != null)
					this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(costConditions,"CostConditions"),"种收费情况");
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//toolbar button handler
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart only by their position in the toolbar, so reordering
			// tb.Buttons changes which action each index runs.
			switch(tb.Buttons.IndexOf(e.Button)){
				//first row
				case 0:
					try{
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				//previous page
				case 1:
					try{
						// Previous page moves up by pageCount rows, clamped at the first row: with
						// pageCount 10, row 4 goes to row 0 and row 15 goes to row 5.
						if(dg.CurrentCell.RowNumber < pageCount)
							dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				//next page
				case 2:
					try{
						// Next page is clamped at the last undeleted row. With pageCount 10 and 25
						// rows, starting from row 12, 24-12=12 is more than 10, so the cursor goes
						// to row 22; starting from row 18, 24-18=6, so it goes to row 24.
						if(dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(costConditions,"CostConditions") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if(CountUnDeletedRecord(costConditions,"CostConditions") - 1 - dg.CurrentCell.RowNumber <= pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(costConditions,"CostConditions") - 1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				//last row
				case 3:
					try{
						// The last row is the undeleted count minus one, which is the same
						// indexing the DataView gives the grid.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(costConditions,"CostConditions")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				//new
				case 4:
					// MoveCurrencyCell runs first in every case that reads or changes the data,
					// before the DataSet is touched.
					MoveCurrencyCell(this.BindingContext,dg,costConditions,"CostConditions");
					try{
						DataRow newRow = costConditions.Tables["CostConditions"].NewRow();
						// The key, company, operator and time columns are set here because the
						// grid exposes only name, grade and remark for editing.
						newRow["CostConditionId"] = assist.GetPrimaryKeyByDate();
						newRow["CompanyId"] = assist.CompanyId;
						newRow["Operator"] = assist.EmployeeId;
						newRow["OperationTime"] = DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						costConditions.Tables["CostConditions"].Rows.Add(newRow);
						dg.DataSource = dv;
						dg.Refresh();
						// Column 1 is selected because column 0 is the hidden id; the new row is
						// the last undeleted row in the view.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(costConditions,"CostConditions")-1,1);
						this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(costConditions,"CostConditions"),"种收费情况");
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				//delete
				case 5:
					MoveCurrencyCell(this.BindingContext,dg,costConditions,"CostConditions");
					try{
						// Deleted rows are skipped because reading a field of a deleted row
						// throws. The grid row is matched to its DataRow by the hidden id in grid
						// column 0, not by index, because deleted rows keep their positions in
						// Rows but not in the view.
						for(int i = 0; i < costConditions.Tables["CostConditions"].Rows.Count; i++){
							DataRow aRow = costConditions.Tables["CostConditions"].Rows[i];
							if(aRow.RowState != DataRowState.Deleted)
								if(aRow["CostConditionId"].ToString() == dg[dg.CurrentCell.RowNumber,0].ToString()){
									// Delete only marks a saved row, or drops a row that was added
									// since the last accept; a marked row reaches the server on
									// the next save and can be restored by undo until then.
									aRow.Delete();
									this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(costConditions,"CostConditions"),"种收费情况");
									return;
								}
						}
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				//save
				case 6:
					MoveCurrencyCell(this.BindingContext,dg,costConditions,"CostConditions");
					try{
						// When CheckChanged reports no edits, nothing is sent to the server, but
						// the navigator is still refreshed.
						if(CheckChanged(this.BindingContext,costConditions,"CostConditions")){
							// UpdateTrace runs before GetChanges, so anything it writes into the
							// changed rows is part of what is sent.
							UpdateTrace(costConditions,"CostConditions",assist.EmployeeId);
							try{
								this.Cursor = Cursors.WaitCursor;
								//send the changes to the server
								string returnStr = costCondition.UpdateCostConditions(costConditions.GetChanges());
								this.Cursor = Cursors.Default;
								// The server replies with a message string; success is judged by
								// the absence of a fixed failure substring, not by an exception.
								if(returnStr.IndexOf("失败") == -1){
									// AcceptChanges is called only after success. Deleted rows
									// then leave the table and later CheckChanged calls see no
									// pending edits; on failure the edits stay pending for another
									// save or an undo.
									costConditions.AcceptChanges();
									MessageBox.Show(returnStr,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else{
									MessageBox.Show(returnStr,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception ex){
								this.Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						// Failed saves break out above, so this refresh happens only after a
						// successful save or when there was nothing to save.
						int count = costConditions.Tables["CostConditions"].Rows.Count;
						if(count == 0)
							this.txtNavigation.Text = UpdateNavigator(0,count,"种收费情况");
						else
							this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,count,"种收费情况");
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				//undo
				case 7:
					MoveCurrencyCell(this.BindingContext,dg,costConditions,"CostConditions");
					try{
						if(CheckChanged(this.BindingContext,costConditions,"CostConditions")){
							// RejectChanges removes added rows, restores deleted ones and reverts
							// edited values to the last accepted state, which is the load or the
							// last successful save.
							costConditions.RejectChanges();
							this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,
                                CountUnDeletedRecord(costConditions,"CostConditions"),"种收费情况");
						}	
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				//print
				case 8:
					MoveCurrencyCell(this.BindingContext,dg,costConditions,"CostConditions");
					// The working directory is saved so the finally block can restore it even when
					// the lookup breaks out early. The relative report path is tried against the
					// working directory first, then two levels up.
					string currentDir = Directory.GetCurrentDirectory();
					try{
						string strFileName="";
						if(File.Exists("CrystalReport\\crtCostConditionInput.rpt"))
							strFileName = "CrystalReport\\crtCostConditionInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtCostConditionInput.rpt"))
							strFileName = "..\\..\\CrystalReport\\crtCostConditionInput.rpt";
						else{
							strFileName = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
                        // This check follows the file lookup, so a missing report file is reported
                        // ahead of missing data.
                        if(costConditions == null) {
                            MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            break;
                        }
						// The modal viewer gets the whole DataSet, including any unsaved edits,
						// and a title prefixed with the company report header.
						frmCrystalReport fReportViewer = new frmCrystalReport(costConditions,strFileName,assist.CompanyReportHeader+"收费情况列表");
						fReportViewer.ShowDialog();
					}
					catch(Exception ex){
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally{
						Directory.SetCurrentDirectory(currentDir);
					}
					break;
				//exit
				case 9:
					// After a failed load there is no usable data, so exit skips the
					// unsaved-changes prompt and just closes.
					if(isError == false){
						MoveCurrencyCell(this.BindingContext,dg,costConditions,"CostConditions");
						if(CheckChanged(this.BindingContext,costConditions,"CostConditions")){
							// Yes saves the same way as the save button and closes only on
							// success; No closes and drops the edits; Cancel keeps the form open.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result == DialogResult.Yes){
								UpdateTrace(costConditions,"CostConditions",assist.EmployeeId);
								try{
									this.Cursor = Cursors.WaitCursor;
									//send the changes to the server
									string returnStr = costCondition.UpdateCostConditions(costConditions.GetChanges());
									this.Cursor = Cursors.Default;
									// On success the form closes straight away without
									// AcceptChanges; on a failure reply or an exception it stays
									// open with the edits still pending.
									if(returnStr.IndexOf("失败") == -1){
										MessageBox.Show(returnStr,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else{
										MessageBox.Show(returnStr,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex){
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if(result == DialogResult.No){
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
							else
								break;
						}
						else{
							ClientAssist.EnableMenu(this.MdiParent,assist);
							this.Close();
						}
					}
					else{
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					break;
			}
    	}
		#endregion
	}
	#endregion
}
