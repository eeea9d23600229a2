/*
 * Shows one driver check item from a shared DataSet in a detail form and lets the user print it.
 * The constructor stores the DataSet, the record id, the driver id and name, and an assist object.
 * On Load the form fills the two driver text boxes, binds four controls to the "DriverCheckItems"
 * table, and moves the table's binding position to the row whose DriverCheckItemId matches the
 * stored id. CheckChanged runs on Load and again on Closing with the same binding context and
 * table. Printing looks for a report file in two relative locations, opens a report form modally,
 * and then restores the working directory.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Configuration;
using System.Data;
using System.IO;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmDriverInputCheckItemDetail 的摘要说明。
	/// </summary>
	public class frmDriverInputCheckItemDetail : frmSuperChild4
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The DataSet whose "DriverCheckItems" table feeds every binding; when null, Load skips
		/// positioning and printing stops with a warning.
		/// </summary>
		DataSet drivers = null;
		/// <summary>
		/// The row to show, matched against DriverCheckItemId on Load and also passed to the report
		/// form.
		/// </summary>
		string driverCheckItemId = "";
		string driverId = "";
		string driverName = "";
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtDriverCheckItemId;
		private System.Windows.Forms.Label lblDriverCheckItemId;
		private System.Windows.Forms.TextBox txtDriverCheckItemCase;
		private System.Windows.Forms.Label lblDriverCheckItemCase;
		private System.Windows.Forms.DateTimePicker dtpDriverCheckItemDate;
		private System.Windows.Forms.Label lblDriverCheckItemDate;
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.Label lblDriverName;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDriverId;
		private System.Windows.Forms.Button btnPrint;

		public frmDriverInputCheckItemDetail(DataSet iDrivers,string iDriverCheckItemId,string iDriverId,string iDriverName,Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			drivers=iDrivers;
			driverCheckItemId=iDriverCheckItemId;
			driverId=iDriverId;
			driverName=iDriverName;
			assist=iAssist;
			
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverInputCheckItemDetail));
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.btnPrint = new System.Windows.Forms.Button();
			this.txtDriverCheckItemCase = new System.Windows.Forms.TextBox();
			this.lblDriverCheckItemCase = new System.Windows.Forms.Label();
			this.dtpDriverCheckItemDate = new System.Windows.Forms.DateTimePicker();
			this.lblDriverCheckItemDate = new System.Windows.Forms.Label();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtDriverName = new System.Windows.Forms.TextBox();
			this.lblDriverName = new System.Windows.Forms.Label();
			this.txtDriverId = new System.Windows.Forms.TextBox();
			this.lblDriverId = new System.Windows.Forms.Label();
			this.txtDriverCheckItemId = new System.Windows.Forms.TextBox();
			this.lblDriverCheckItemId = new System.Windows.Forms.Label();
			this.gbRemark.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 216);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(560, 80);
			this.gbRemark.TabIndex = 78;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(544, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.btnPrint);
			this.gbInfo.Controls.Add(this.txtDriverCheckItemCase);
			this.gbInfo.Controls.Add(this.lblDriverCheckItemCase);
			this.gbInfo.Controls.Add(this.dtpDriverCheckItemDate);
			this.gbInfo.Controls.Add(this.lblDriverCheckItemDate);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 144);
			this.gbInfo.TabIndex = 77;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Location = new System.Drawing.Point(472, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 109;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印年审记录详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// txtDriverCheckItemCase
			// 
			this.txtDriverCheckItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCheckItemCase.Location = new System.Drawing.Point(64, 48);
			this.txtDriverCheckItemCase.MaxLength = 125;
			this.txtDriverCheckItemCase.Multiline = true;
			this.txtDriverCheckItemCase.Name = "txtDriverCheckItemCase";
			this.txtDriverCheckItemCase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDriverCheckItemCase.Size = new System.Drawing.Size(488, 88);
			this.txtDriverCheckItemCase.TabIndex = 108;
			this.txtDriverCheckItemCase.Text = "";
			// 
			// lblDriverCheckItemCase
			// 
			this.lblDriverCheckItemCase.Location = new System.Drawing.Point(8, 51);
			this.lblDriverCheckItemCase.Name = "lblDriverCheckItemCase";
			this.lblDriverCheckItemCase.Size = new System.Drawing.Size(72, 16);
			this.lblDriverCheckItemCase.TabIndex = 107;
			this.lblDriverCheckItemCase.Text = "年审情况";
			// 
			// dtpDriverCheckItemDate
			// 
			this.dtpDriverCheckItemDate.Location = new System.Drawing.Point(64, 16);
			this.dtpDriverCheckItemDate.Name = "dtpDriverCheckItemDate";
			this.dtpDriverCheckItemDate.Size = new System.Drawing.Size(120, 21);
			this.dtpDriverCheckItemDate.TabIndex = 36;
			// 
			// lblDriverCheckItemDate
			// 
			this.lblDriverCheckItemDate.Location = new System.Drawing.Point(8, 19);
			this.lblDriverCheckItemDate.Name = "lblDriverCheckItemDate";
			this.lblDriverCheckItemDate.Size = new System.Drawing.Size(72, 16);
			this.lblDriverCheckItemDate.TabIndex = 35;
			this.lblDriverCheckItemDate.Text = "年审日期";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtDriverName);
			this.gbBasicInfo.Controls.Add(this.lblDriverName);
			this.gbBasicInfo.Controls.Add(this.txtDriverId);
			this.gbBasicInfo.Controls.Add(this.lblDriverId);
			this.gbBasicInfo.Controls.Add(this.txtDriverCheckItemId);
			this.gbBasicInfo.Controls.Add(this.lblDriverCheckItemId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 76;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtDriverName
			// 
			this.txtDriverName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverName.Location = new System.Drawing.Point(432, 16);
			this.txtDriverName.MaxLength = 8;
			this.txtDriverName.Name = "txtDriverName";
			this.txtDriverName.ReadOnly = true;
			this.txtDriverName.Size = new System.Drawing.Size(120, 21);
			this.txtDriverName.TabIndex = 165;
			this.txtDriverName.Text = "";
			// 
			// lblDriverName
			// 
			this.lblDriverName.Location = new System.Drawing.Point(376, 19);
			this.lblDriverName.Name = "lblDriverName";
			this.lblDriverName.Size = new System.Drawing.Size(88, 19);
			this.lblDriverName.TabIndex = 164;
			this.lblDriverName.Text = "司机姓名";
			// 
			// txtDriverId
			// 
			this.txtDriverId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverId.Location = new System.Drawing.Point(248, 16);
			this.txtDriverId.MaxLength = 16;
			this.txtDriverId.Name = "txtDriverId";
			this.txtDriverId.ReadOnly = true;
			this.txtDriverId.Size = new System.Drawing.Size(120, 21);
			this.txtDriverId.TabIndex = 163;
			this.txtDriverId.Text = "";
			// 
			// lblDriverId
			// 
			this.lblDriverId.Location = new System.Drawing.Point(192, 19);
			this.lblDriverId.Name = "lblDriverId";
			this.lblDriverId.Size = new System.Drawing.Size(72, 16);
			this.lblDriverId.TabIndex = 162;
			this.lblDriverId.Text = "司机编号";
			// 
			// txtDriverCheckItemId
			// 
			this.txtDriverCheckItemId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverCheckItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCheckItemId.Location = new System.Drawing.Point(64, 16);
			this.txtDriverCheckItemId.MaxLength = 20;
			this.txtDriverCheckItemId.Name = "txtDriverCheckItemId";
			this.txtDriverCheckItemId.ReadOnly = true;
			this.txtDriverCheckItemId.Size = new System.Drawing.Size(128, 21);
			this.txtDriverCheckItemId.TabIndex = 3;
			this.txtDriverCheckItemId.Text = "";
			// 
			// lblDriverCheckItemId
			// 
			this.lblDriverCheckItemId.Location = new System.Drawing.Point(8, 19);
			this.lblDriverCheckItemId.Name = "lblDriverCheckItemId";
			this.lblDriverCheckItemId.Size = new System.Drawing.Size(72, 16);
			this.lblDriverCheckItemId.TabIndex = 2;
			this.lblDriverCheckItemId.Text = "流水编号";
			// 
			// frmDriverInputCheckItemDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 303);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmDriverInputCheckItemDetail";
			this.Text = "年审记录详细资料";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDriverInputCheckItemDetail_Closing);
			this.Load += new System.EventHandler(this.frmDriverInputCheckItemDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmDriverInputCheckItemDetail_Load(object sender, System.EventArgs e)
		{
			
			try
			{
				txtDriverId.Text=driverId;
				txtDriverName.Text=driverName;

				// Bindings must exist before Position is set below, so the bound controls pick up
				// the chosen row.
				BindData();
								
				if(drivers!=null)
				{
					CheckChanged(this.BindingContext,drivers,"DriverCheckItems");
					int rowNumber = GetCurrentDataRowNumber(drivers,"DriverCheckItems","DriverCheckItemId",driverCheckItemId);
					// -1 means no row matched, so the table stays at its current position.
					if(rowNumber!=-1)
					{
						CurrencyManager cm = (CurrencyManager)this.BindingContext[drivers,"DriverCheckItems"]; 
						cm.Position=rowNumber;
					}
				}	
							
				
				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
		}
		
		private void BindData()
		{
					
			// Each data member carries the "DriverCheckItems." prefix on the same DataSet, so all
			// four controls share the CurrencyManager positioned in Load. Binding the same
			// property twice throws, so this method must run only once per form.
			txtDriverCheckItemId.DataBindings.Add("Text",drivers,"DriverCheckItems.DriverCheckItemId");
			dtpDriverCheckItemDate.DataBindings.Add("Value",drivers,"DriverCheckItems.DriverCheckItemDate");
			txtDriverCheckItemCase.DataBindings.Add("Text",drivers,"DriverCheckItems.DriverCheckItemCase");
			txtRemark.DataBindings.Add("Text",drivers,"DriverCheckItems.Remark");
			
		
		}

		private void frmDriverInputCheckItemDetail_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The handler neither uses a result nor sets e.Cancel.
			CheckChanged(this.BindingContext,drivers,"DriverCheckItems");
			return;
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Saved because the report paths below are relative to it; the finally block restores
			// it on every exit path.
			string currentDir=Directory.GetCurrentDirectory();
			try
			{
				string reportFileName="";
				// Checks the working directory first, then two levels up; if neither has the file,
				// the user gets a warning and nothing opens.
				if(File.Exists("CrystalReport\\crtDriverInputCheckItemInput.rpt")) reportFileName="CrystalReport\\crtDriverInputCheckItemInput.rpt";
				else if(File.Exists("..\\..\\CrystalReport\\crtDriverInputCheckItemInput.rpt")) reportFileName="..\\..\\CrystalReport\\crtDriverInputCheckItemInput.rpt";
				else
				{
					reportFileName="";
					MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
	
				// Runs after the file lookup, so a missing report file is reported before missing
				// data.
				if(drivers==null)
				{
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				// The title is the company header from assist plus a fixed suffix; the whole
				// DataSet goes along with the record id and driver name.
				frmCrystalReport f=new frmCrystalReport(drivers,reportFileName,assist.CompanyReportHeader+"司机年审详细资料",driverCheckItemId,driverName); 
				f.ShowDialog();
				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
			finally
			{
				System.IO.Directory.SetCurrentDirectory(currentDir);
			}
		}		
	}
}
