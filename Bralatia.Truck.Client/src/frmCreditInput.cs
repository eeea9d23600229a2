using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;

using System.Data;
using System.IO;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// This class is used by client application to maintain credit infomation,
	/// creates a new credit, save the modification, delete or refresh the credit data.
	/// Its parent is frmSuperChild0.
	/// </summary>
	public class frmCreditInput : frmSuperChild0
	{
		#region Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business object for loading and saving credits; the same instance serves every toolbar
		/// action of this form.
		/// </summary>
		private Credits credit = new Credits();
		/// <summary>
		/// Stays null until the load succeeds, so actions that use it must allow for a failed load.
		/// </summary>
		private DataSet credits = null;

		#endregion


		#region Constructors

		
		/// <summary>
		/// This constructor is used to initialize variables.
		/// </summary>
        /// <param name="parent">parent form</param>
        /// <param name="iAssist">assist object</param>
		public frmCreditInput(frmMain parent, Assist iAssist)
		{		
			// Must run before MdiParent and assist are set, because the base form's controls (tb,
			// dg, txtNavigation) are wired up in it.
			InitializeComponent();
			
			//MDI form
			this.MdiParent = parent;
			
			//variable for operating database
			assist = iAssist;
		}
	
		#endregion


		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCreditInput));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// txtNavigation
			// 
            this.txtNavigation.Location = new System.Drawing.Point(280, 424);
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
            this.lblNavigation.Location = new System.Drawing.Point(224, 427);
			this.lblNavigation.Name = "lblNavigation";
			// 
			// tb
			// 
			this.tb.Name="tb";
			this.tb.Size=new System.Drawing.Size(408, 42);
			this.tb.ButtonClick+=new ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
            this.dg.CaptionText = "                       信誉情况列表";
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(392, 368);
			this.dg.CurrentCellChanged+=new EventHandler(this.dg_CurrentCellChanged);
			// 
			// txtQuery
			// 
            this.txtQuery.Location = new System.Drawing.Point(64, 424);
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
            this.lblQuery.Location = new System.Drawing.Point(8, 427);
			this.lblQuery.Name = "lblQuery";
			// 
			// pn
			// 
			this.pn.Name="pn";
			this.pn.Size=new System.Drawing.Size(392, 368);
			// 
			// il
			// 
            this.il.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream"));	
			// 
			// frmCreditInput
			// 
			this.AutoScaleBaseSize=new System.Drawing.Size(6, 14);
			this.ClientSize=new System.Drawing.Size(408, 453);
			this.Name = "frmCreditInput";
			this.Text = "信誉情况设置";
			this.Load+=new EventHandler(this.frmCreditInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
		}
		#endregion

		
		/// <summary>
		/// This method is used to load credit data into the form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmCreditInput_Load(object sender, System.EventArgs e)
		{
			//unable relative menus.
			ClientAssist.UnableMenu(this.MdiParent,assist);

			//initialize form
			try
			{
				//show wait cursor while loading form.
				this.Cursor=Cursors.WaitCursor;
                // Only credits for the current company are fetched; new rows get the same
                // CompanyId so they stay within this set.
                credits = credit.GetCredits(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				// The cursor is reset here as well, because the exception skips the reset in the
				// try block.
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Disabling the toolbar and setting isError keeps the other actions from touching
				// a null or half-bound data set; Close still works because it checks isError.
				ZeroButton(tb);
				isError=true;
				return;
			}

			// A null result without an exception is treated as a database failure, not as an empty
			// list.
			if(credits == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
			}
			else
			{
				try
				{
					//set style of datagrid
					CreateStyles(this.dg);

					//bind data source with datagrid
					dv=new DataView(credits.Tables["Credits"]);
					// Disabling AllowNew stops the grid from adding its own blank row, so rows are
					// only added by the Add button, which fills in the key and trace fields.
					dv.AllowNew=false;
					this.dg.DataSource=dv;

					//update navigator
					int Count = credits.Tables["Credits"].Rows.Count;
					// With no rows the navigator shows position 0 of 0, otherwise it starts on the
					// first record.
					if(Count==0)
                        this.txtNavigation.Text= this.UpdateNavigator(0,Count,"种信誉情况");
					else
                        this.txtNavigation.Text= this.UpdateNavigator(1,Count,"种信誉情况");
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					isError=true;
				}
			}
		}


		/// <summary>
		/// This method is used to set the format of datagrid.
		/// </summary>
		/// <param name="dg">datagrid</param>
		private void CreateStyles(DataGrid dg)
		{ 
			//create DataGridTableStyle
			DataGridTableStyle DAS=new DataGridTableStyle();
			// The mapping name must match the table name in the data set, otherwise the grid
			// ignores this style and shows the raw columns.
			DAS.MappingName="Credits";
			DAS.HeaderBackColor=Color.FromArgb(225,243,255);
			
			//unable column 0 to display
			DataGridTextBoxColumn CreditId=new DataGridTextBoxColumn();
			CreditId.HeaderText="信誉情况编号";
			CreditId.MappingName="CreditId";
			// Width 0 hides the key column, but it stays in the grid so Delete can read the id
			// from column 0 of the current row.
			CreditId.Width=0;
			CreditId.NullText="";
			CreditId.Alignment=HorizontalAlignment.Left;
			CreditId.ReadOnly=true;

			DataGridTextBoxColumn CreditName=new DataGridTextBoxColumn();
			CreditName.HeaderText="信誉情况名称";
			CreditName.MappingName="CreditName";
			CreditName.Width=100;
			CreditName.NullText="";
			CreditName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn CreditGrade=new DataGridTextBoxColumn();
            CreditGrade.HeaderText = "信誉级别";
			CreditGrade.MappingName="CreditGrade";
			CreditGrade.Width=60;
			CreditGrade.NullText="";
			CreditGrade.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn Remark=new DataGridTextBoxColumn();
			Remark.HeaderText="备注信息";
			Remark.MappingName="Remark";
			Remark.Width=170;
			Remark.NullText="";
			Remark.Alignment=HorizontalAlignment.Left;

			//Customize column style
			DAS.GridColumnStyles.AddRange(new DataGridColumnStyle[]
				{
					CreditId,
					CreditName,
					CreditGrade,
					Remark
				}
				);
			// The style is added on every load, so CreateStyles must only run once per grid.
			dg.TableStyles.Add(DAS);
		}

		
		/// <summary>
		/// This method is used to switch records.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dg_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				// Skipped while credits is null, because the grid can raise this event before a
				// successful load.
				if(credits!=null)
                    this.txtNavigation.Text = this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(credits,"Credits"),"种信誉情况");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// This method is used to move to first record or previous pageCount records, 
		/// move to last record or next pageCount records, add new record, delete selected record,
		/// save modification, reject changes, print the list and close the form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tb_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0:				//fisrt
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:				//previous
					try
					{
						// Moving back past the top stops at row 0, not at a negative index. For
						// example, with pageCount 10 and current row 4, the cursor goes to row 0.
						if(dg.CurrentCell.RowNumber-pageCount<0)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:				//next
					try
					{
						// From the first page it first jumps to row pageCount-1, and the check
						// below then moves on from there. For example, with 25 rows, pageCount 10
						// and row 3, the cursor goes to 9 and then to 19.
						if(dg.CurrentCell.RowNumber<pageCount&&this.CountUnDeletedRecord(credits,"Credits")>=pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);

						// When a page or less is left, it lands on the last undeleted row instead
						// of running past the end. For example, with 25 rows and row 19,
						// 24-19=5<=10, so the cursor goes to row 24.
						if(this.CountUnDeletedRecord(credits,"Credits")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(credits,"Credits")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:				//last
					try
					{
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(credits,"Credits")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{	
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4:				//add
					//term modification
					this.MoveCurrencyCell(this.BindingContext,dg,credits,"Credits");

					try
					{
						//Add new record into table by using default values
						DataRow InputRow=credits.Tables["Credits"].NewRow();
                        // The key comes from assist rather than the database, so it exists before
                        // saving and can be matched against grid column 0 by Delete.
                        InputRow["CreditId"] = assist.GetPrimaryKeyByDate();
						InputRow["CompanyId"]=assist.CompanyId;
						InputRow["Operator"]=assist.EmployeeId;
						InputRow["OperationTime"]=System.DateTime.Now;
						// The row goes to the end of the table, so the current cell is set to the
						// last undeleted position to begin editing its name column, index 1.
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						credits.Tables["Credits"].Rows.Add(InputRow);
						dg.DataSource = dv;

						//refresh form
						this.dg.Refresh();

						//make new row is under editing
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(credits,"Credits")-1,1);

						//update navigator
                        this.txtNavigation.Text= this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(credits,"Credits"),"种信誉情况");
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5:				//delete
					//term modification
					this.MoveCurrencyCell(this.BindingContext,dg,credits,"Credits");

					try
					{
						//delete row first into row collection
						for(int i=0;i<credits.Tables["Credits"].Rows.Count;i++)
						{
							DataRow row=credits.Tables["Credits"].Rows[i];
							if(row.RowState!=DataRowState.Deleted)
							{
								// Rows are matched by CreditId against column 0 of the grid, not
								// by position, because deleted rows stay in Rows and grid row
								// numbers skip them.
								if(row["CreditId"].ToString()==dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									// Delete only marks the row; it is removed from the database
									// on Save, or restored by Undo.
									row.Delete();
									//update navigator
                                    this.txtNavigation.Text= this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(credits,"Credits"),"种信誉情况");
									break;
								}
							}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:				//save
					//term modification
					this.MoveCurrencyCell(this.BindingContext,dg,credits,"Credits");

					try
					{
						//if changed, update database, else do nothing
						if(CheckChanged(this.BindingContext,credits,"Credits"))
						{
							//update trace field
							UpdateTrace(credits,"Credits",assist.EmployeeId);
				
							//show wait cursor while operating database
							try
							{
								this.Cursor=Cursors.WaitCursor;
								// Only the changed rows are sent. A result that contains "失败"
								// counts as failure and the local changes are kept so the user can
								// retry.
								string result=credit.UpdateCredits(credits.GetChanges());
								this.Cursor=Cursors.Default;
								if(result.IndexOf("失败")==-1)
								{
									// Changes are accepted only after a successful save, so a
									// failed save can still be undone or retried.
									credits.AcceptChanges();
									MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									return;
								}
							}
							catch(Exception ex)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return;
							}
						
						}

						//update navigator
						int Count = credits.Tables["Credits"].Rows.Count;
						// Count here includes every row, because AcceptChanges has already removed
						// rows that were marked deleted.
						if(Count==0)
                            txtNavigation.Text= this.UpdateNavigator(0,Count,"种信誉情况");
						else
                            txtNavigation.Text= this.UpdateNavigator(dg.CurrentCell.RowNumber+1,Count,"种信誉情况");
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7:				//rejectchanges
					//term modification
					this.MoveCurrencyCell(this.BindingContext,dg,credits,"Credits");

					try
					{
						//no update database, only refresh form
						if(CheckChanged(this.BindingContext,credits,"Credits"))
						{
							// Rolls back every edit, addition and deletion since the last load or
							// successful save.
							credits.RejectChanges();
                            this.txtNavigation.Text= this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(credits,"Credits"),"种信誉情况");
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:				//print
					//term modification
					this.MoveCurrencyCell(this.BindingContext,dg,credits,"Credits");
					// The working directory is saved because the report viewer can change it;
					// finally restores it so the relative report paths below still resolve next
					// time.
					string oldPath=System.IO.Directory.GetCurrentDirectory();

					try
					{
						string filePath="";
						// The first path is for the deployed layout next to the executable. The
						// "..\\..\\" path is for running from a build output folder.
						if(System.IO.File.Exists("CrystalReport\\crtCreditInput.rpt"))
							filePath="CrystalReport\\crtCreditInput.rpt";
						else if(System.IO.File.Exists("..\\..\\CrystalReport\\crtCreditInput.rpt"))
							filePath="..\\..\\CrystalReport\\crtCreditInput.rpt";
						else
						{
							filePath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							return;
						}
				
						//no print, with warning.
						if(credits==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							return;
						}
				
						// The whole data set is passed, so the report layout must expect a table
						// named "Credits".
						frmCrystalReport myCrystalReport=new frmCrystalReport(credits,filePath,assist.CompanyReportHeader+"信誉情况列表");
						myCrystalReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(oldPath);
					}
					break;
				case 9:				//close
					// After a failed load there is no data to save, so the form closes without
					// asking.
					if(!isError)
					{
						//reset datagrid which displays records with italic and red
						this.MoveCurrencyCell(this.BindingContext,dg,credits,"Credits");

						//if changed, update database, else do nothing
						if(CheckChanged(this.BindingContext,credits,"Credits"))
						{
							// Cancel, or a failed save, leaves the form open with the menus still
							// disabled.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
							if(result==DialogResult.Yes)
							{
								UpdateTrace(credits,"Credits",assist.EmployeeId);

								//show wait cursor while operating database
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string CResult=credit.UpdateCredits(credits.GetChanges());
									this.Cursor=Cursors.Default;
									if(CResult.IndexOf("失败")==-1)
									{
										MessageBox.Show(CResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);					
										//enable relatives menu
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else
										MessageBox.Show(CResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
								catch(Exception ex)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
							else if(result==DialogResult.No)   //do not save, exit
							{
								//enable relatives menu
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
						}
						else
						{
							//enable relatives menu
							ClientAssist.EnableMenu(this.MdiParent,assist);
							this.Close();
						}
					}
					else
					{
						//enable relatives menu
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					break;
			}
		}


		#endregion

	}
}
