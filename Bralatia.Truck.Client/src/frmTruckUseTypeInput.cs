/*
 * Lets the user maintain the current company's truck use types inside the main MDI window. Load
 * disables the parent's menus, fetches a DataSet through the business object and binds a grid to a
 * DataView of its TruckUseTypes table. Toolbar buttons are handled by index: 0–3 move through the
 * rows, 4 adds, 5 deletes, 6 saves, 7 undoes, 8 prints a Crystal report and 9 closes. All edits
 * stay in the DataSet until a save sends GetChanges() to UpdateTruckUseTypes. A returned message
 * containing "失败" counts as a failure. If Load fails, isError is set and the toolbar is zeroed, so
 * closing skips the save prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 出车事由设置 的摘要说明。
	/// </summary>
	public class frmTruckUseTypeInput : Bralatia.Truck.Client.frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This business object is used both to fetch the types on Load and to save the changed
		/// rows.
		/// </summary>
		private Bralatia.Truck.Business.TruckUseTypes truckUseType=new Bralatia.Truck.Business.TruckUseTypes();
		/// <summary>
		/// Stays null if the fetch throws or returns null. Print (button 8) checks for that, and
		/// CurrentCellChanged skips its update while it is null.
		/// </summary>
		private DataSet truckUseTypes=null;

		public frmTruckUseTypeInput(frmMain parent,Bralatia.Truck.Business.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=parent;
			assist=iAssist;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckUseTypeInput));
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
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(408, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
			this.dg.CaptionText = "                       出车事由列表";
			this.dg.Location = new System.Drawing.Point(0, 0);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(392, 368);
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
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
			this.pn.Name = "pn";
			this.pn.Size = new System.Drawing.Size(392, 368);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmTruckUseTypeInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmTruckUseTypeInput";
			this.Text = "出车事由设置";
			this.Load += new System.EventHandler(this.frmTruckUseTypeInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		private void frmTruckUseTypeInput_Load(object sender, System.EventArgs e)
		{
			// This runs before the try, so the menus are disabled even when loading fails. Only
			// the closing paths of button 9 enable them again.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				truckUseTypes=truckUseType.GetTruckUseTypes(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception err)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}
			// A null result is reported as a database error, separately from the exception caught
			// above.
			if(truckUseTypes==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}
			try
			{
				CreateStyles(dg);
				dv=new DataView(truckUseTypes.Tables["TruckUseTypes"]);
				// With no append row, new rows come only from button 4, which fills in the key,
				// company and audit fields.
				dv.AllowNew=false;
				dg.DataSource=dv;
				int count=truckUseTypes.Tables["TruckUseTypes"].Rows.Count;
				// For example, with 5 rows the text shows position 1 of 5; with an empty table it
				// shows 0 of 0.
				if(count==0)
					txtNavigation.Text=UpdateNavigator(0,count,"个出车事由");
				else
					txtNavigation.Text=UpdateNavigator(1,count,"个出车事由");
			}
			catch(Exception err)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}
		}
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dmds=new DataGridTableStyle();
			dmds.MappingName="TruckUseTypes";
			dmds.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dmdn;
			dmdn=new DataGridTextBoxColumn();
			dmdn.HeaderText="出车事由编号";
			dmdn.MappingName="TruckUseTypeId";
			// A width of 0 hides the ID while keeping it as grid column 0. Delete (button 5) reads
			// that column to find the matching DataRow.
			dmdn.Width=0;
			dmdn.NullText="";
			dmdn.Alignment=HorizontalAlignment.Left;
			dmdn.ReadOnly=true;
		
			DataGridTextBoxColumn dmdt;

			dmdt=new DataGridTextBoxColumn();
			dmdt.HeaderText="出车事由名称";
			dmdt.MappingName="TruckUseTypeName";
			dmdt.Width=120;
			dmdt.NullText="";
			dmdt.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dmdd;

			dmdd=new DataGridTextBoxColumn();
			dmdd.HeaderText="备注信息";
			dmdd.MappingName="Remark";
			dmdd.Width=210;
			dmdd.NullText="";
			dmdd.Alignment=HorizontalAlignment.Left;

			dmds.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dmdn,dmdt,dmdd});
			dg.TableStyles.Add(dmds);
		}
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The position is 1-based. The total comes from CountUnDeletedRecord rather than
				// Rows.Count.
				if(truckUseTypes!=null)
					txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUseTypes,"TruckUseTypes"),"个出车事由");
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			int x;
			DataRow Dr;
			int count2;   
			string errString="";
			// Buttons are matched by position on the toolbar, so reordering them changes which
			// action each one runs.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0:
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:
					try
					{
						// Moves back one page. If pageCount were 10, row 3 goes to row 0 and row
						// 15 goes to row 5.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:
					try
					{
						// Moves forward one page in two steps. If pageCount were 10 with 25 rows,
						// row 2 first becomes row 9 and then row 19. Row 12 becomes row 22. Row 16
						// gives 24 − 16 = 8 ≤ 10, so it goes to the last row, 24.
						if(dg.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord(truckUseTypes,"TruckUseTypes")>=pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if(CountUnDeletedRecord(truckUseTypes,"TruckUseTypes")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckUseTypes,"TruckUseTypes")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:
					try
					{
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckUseTypes,"TruckUseTypes")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4:
					MoveCurrencyCell(this.BindingContext,dg,truckUseTypes,"TruckUseTypes");
					try
					{
						Dr=truckUseTypes.Tables["TruckUseTypes"].NewRow();
						// The key comes from assist.GetPrimaryKeyByDate. Company, operator and
						// time are stamped so the new row carries the current company and user.
						Dr["TruckUseTypeId"]=assist.GetPrimaryKeyByDate();
						Dr["CompanyId"]=assist.CompanyId;
						Dr["Operator"]=assist.EmployeeId;
						Dr["OperationTime"]=DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource=null;
						truckUseTypes.Tables["TruckUseTypes"].Rows.Add(Dr);
						// The grid is rebound to the same view. The last row is selected in column
						// 1, the name, because column 0 is hidden.
						dg.DataSource=dv;
						dg.Refresh();
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckUseTypes,"TruckUseTypes")-1,1);
						txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUseTypes,"TruckUseTypes"),"个出车事由");
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5:
					MoveCurrencyCell(this.BindingContext,dg,truckUseTypes,"TruckUseTypes");
					try
					{
						for(x=0;x<truckUseTypes.Tables["TruckUseTypes"].Rows.Count;x++)
						{
							Dr=truckUseTypes.Tables["TruckUseTypes"].Rows[x];
							// Deleted rows are skipped, because reading a field of a deleted
							// DataRow throws. The loop returns after the first match.
							if(Dr.RowState!=DataRowState.Deleted)
							{
								if(Dr["TruckUseTypeId"].ToString()==dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									Dr.Delete();
									txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUseTypes,"TruckUseTypes"),"个出车事由");
									return;
								}
							}
						}
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:
					MoveCurrencyCell(this.BindingContext,dg,truckUseTypes,"TruckUseTypes");
					try
					{
						// UpdateTrace stamps the changed rows with the employee before GetChanges,
						// so the stamps are part of what gets sent.
						if(CheckChanged(this.BindingContext,truckUseTypes,"TruckUseTypes"))
						{
							UpdateTrace(truckUseTypes,"TruckUseTypes",assist.EmployeeId);
							try
							{
								this.Cursor=Cursors.WaitCursor;
								errString=truckUseType.UpdateTruckUseTypes(truckUseTypes.GetChanges());
								this.Cursor=Cursors.Default;
								// Success is judged only by whether the message contains "失败".
								// AcceptChanges clears the row states only on success. On failure
								// the changes stay pending, so the user can retry or undo.
								if(errString.IndexOf("失败")==-1)
								{
									truckUseTypes.AcceptChanges();   
									MessageBox.Show(errString,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										  
								}
								else
								{
									MessageBox.Show(errString,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									return;
								}
							}
							catch(Exception err)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return;
							}
						}
						// This count uses Rows.Count. After AcceptChanges, deleted rows have
						// already been removed from the table.
						count2=truckUseTypes.Tables["TruckUseTypes"].Rows.Count;
						if(count2==0)
							txtNavigation.Text=UpdateNavigator(0,count2,"个出车事由");
						else
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,count2,"个出车事由");
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7:
					MoveCurrencyCell(this.BindingContext,dg,truckUseTypes,"TruckUseTypes");
					try
					{
						if(CheckChanged(this.BindingContext,truckUseTypes,"TruckUseTypes"))
						{
							// RejectChanges rolls back every table in the DataSet: added rows are
							// dropped and deleted or edited rows are restored.
							truckUseTypes.RejectChanges();
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUseTypes,"TruckUseTypes"),"个出车事由");
						}
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:
					MoveCurrencyCell(this.BindingContext,dg,truckUseTypes,"TruckUseTypes");
					// The working directory is restored in the finally block, whatever happens
					// while the report is located or shown.
					string currentDir=System.IO.Directory.GetCurrentDirectory();
					
					try
					{
						string rptPathString="";
						// Both paths are relative to the current directory. The second looks two
						// levels up.
						if(System.IO.File.Exists("CrystalReport\\crtTruckUseTypeInput.rpt"))
							rptPathString="CrystalReport\\crtTruckUseTypeInput.rpt";
						else if(System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckUseTypeInput.rpt"))
							rptPathString="..\\..\\CrystalReport\\crtTruckUseTypeInput.rpt";
						else
						{
							rptPathString="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}
						if(truckUseTypes==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This is break rather than return, but the finally block runs either
							// way.
							break;
						}
						frmCrystalReport frm=new frmCrystalReport(truckUseTypes,rptPathString,assist.CompanyReportHeader+"出车事由列表");
						frm.ShowDialog();
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentDir);
					}
					break;
				case 9:
					// After a failed Load there is nothing to save, so the form just re-enables
					// the menus and closes.
					if(!isError)
					{
						MoveCurrencyCell(this.BindingContext,dg,truckUseTypes,"TruckUseTypes");
						if(CheckChanged(this.BindingContext,truckUseTypes,"TruckUseTypes"))
						{
							DialogResult result;
							// Yes saves and closes only if the save succeeds. No discards the
							// changes and closes. Cancel keeps the form open with the menus still
							// disabled.
							result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								UpdateTrace(truckUseTypes,"TruckUseTypes",assist.EmployeeId);
								try
								{
									this.Cursor=Cursors.WaitCursor;
									errString=truckUseType.UpdateTruckUseTypes(truckUseTypes.GetChanges());
									this.Cursor=Cursors.Default;
									if(errString.IndexOf("失败")==-1)
									{
										MessageBox.Show(errString,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(errString,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										return;
									}
								}
								catch(Exception err)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									return;
								}
							}
							else
							{
								if(result==DialogResult.No)
								{
									ClientAssist.EnableMenu(this.MdiParent,assist);
									this.Close();
								}
								else
									return;
							}
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent,assist);
							this.Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					break;
			}
		}
	}
}
