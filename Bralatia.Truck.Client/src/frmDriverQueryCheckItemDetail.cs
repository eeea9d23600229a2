/*
 * Shows one driver annual-check record read-only and can print it through a Crystal Reports file.
 * The constructor stores the record row, a data set, the driver's id and name, and an assist
 * object. On load the row's fields go into the text boxes, followed by the driver id and name. The
 * print button finds the report file relative to the working directory and opens a report viewer
 * over the stored data set. It then restores the working directory.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 该类描述查询年审记录详细资料窗体类
	/// </summary>
	public class frmDriverQueryCheckItemDetail : frmSuperChild4
	{
		/// <summary>
		/// 初始化年审详细资料对象
		/// </summary>
		public frmDriverQueryCheckItemDetail(DataRow iDr,DataSet iDs, String iDriverId,String iDriverName,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// The row feeds every record field that BindData shows; the data set is used only when
			// printing, and a null one blocks printing.
			this.dr = iDr;
            this.drivers = iDs;
			
			this.driverId = iDriverId;
			
			this.driverName = iDriverName;
			
			this.assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverQueryCheckItemDetail));
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.btnPrint = new System.Windows.Forms.Button();
			this.txtDriverCheckItemCase = new System.Windows.Forms.TextBox();
			this.lblDriverCheckItemCase = new System.Windows.Forms.Label();
			this.lblDriverCheckItemDate = new System.Windows.Forms.Label();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtDriverName = new System.Windows.Forms.TextBox();
			this.lblDriverName = new System.Windows.Forms.Label();
			this.txtDriverId = new System.Windows.Forms.TextBox();
			this.lblDriverId = new System.Windows.Forms.Label();
			this.txtDriverCheckItemId = new System.Windows.Forms.TextBox();
			this.lblDriverCheckItemId = new System.Windows.Forms.Label();
			this.txtDriverCheckItemDate = new System.Windows.Forms.TextBox();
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
			this.gbRemark.TabIndex = 81;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ReadOnly = true;
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(544, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.txtDriverCheckItemDate);
			this.gbInfo.Controls.Add(this.btnPrint);
			this.gbInfo.Controls.Add(this.txtDriverCheckItemCase);
			this.gbInfo.Controls.Add(this.lblDriverCheckItemCase);
			this.gbInfo.Controls.Add(this.lblDriverCheckItemDate);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 63);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 144);
			this.gbInfo.TabIndex = 80;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrint.Location = new System.Drawing.Point(472, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 109;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印年审记录详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// txtDriverCheckItemCase
			// 
			this.txtDriverCheckItemCase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverCheckItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCheckItemCase.Location = new System.Drawing.Point(64, 48);
			this.txtDriverCheckItemCase.MaxLength = 125;
			this.txtDriverCheckItemCase.Multiline = true;
			this.txtDriverCheckItemCase.Name = "txtDriverCheckItemCase";
			this.txtDriverCheckItemCase.ReadOnly = true;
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
			this.gbBasicInfo.TabIndex = 79;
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
			// txtDriverCheckItemDate
			// 
			this.txtDriverCheckItemDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverCheckItemDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCheckItemDate.Location = new System.Drawing.Point(64, 16);
			this.txtDriverCheckItemDate.MaxLength = 50;
			this.txtDriverCheckItemDate.Name = "txtDriverCheckItemDate";
			this.txtDriverCheckItemDate.ReadOnly = true;
			this.txtDriverCheckItemDate.Size = new System.Drawing.Size(128, 21);
			this.txtDriverCheckItemDate.TabIndex = 110;
			this.txtDriverCheckItemDate.Text = "";
			// 
			// frmDriverQueryCheckItemDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 303);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmDriverQueryCheckItemDetail";
			this.Text = "年审记录详细资料";
			this.Load += new System.EventHandler(this.frmDriverQueryCheckItemDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 成员区


		/// <summary>
		/// 成员区:基本信息
		/// </summary>
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.TextBox txtDriverCheckItemCase;
		private System.Windows.Forms.Label lblDriverCheckItemCase;
		private System.Windows.Forms.Label lblDriverCheckItemDate;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.Label lblDriverName;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDriverId;
		private System.Windows.Forms.TextBox txtDriverCheckItemId;
		private System.Windows.Forms.Label lblDriverCheckItemId;
		private System.Windows.Forms.TextBox txtDriverCheckItemDate;

		/// <summary>
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 成员变量，司机年审表中的项目。
		/// </summary>
		private String driverId="";
		private String driverName="";
		private DataSet drivers=null;

		#endregion

		#region 方法区

		/// <summary>
		/// 方法区:窗口加载事件处理函数
		/// </summary>
		private void frmDriverQueryCheckItemDetail_Load(object sender, System.EventArgs e)
		{
			// BindData runs before the driver id and name are written, so those two boxes are
			// filled even when reading the row throws and BindData only shows the error.
			BindData();
            this.txtDriverId.Text = driverId;
            this.txtDriverName.Text = driverName;
		}

        /// <summary> 
        /// 方法区:绑定年审详细资料 
        /// </summary> 
		private void BindData()
		{
			try
			{
				//drivercheckitem表
				this.txtDriverCheckItemId.Text = dr["DriverCheckItemId"].ToString();
				// The date goes through Convert.ToDateTime and is shown as a long date in the
				// current culture; a null or non-date value throws here, leaving the id filled and
				// the case and remark boxes empty.
				this.txtDriverCheckItemDate.Text = Convert.ToDateTime(dr["DriverCheckItemDate"]).ToLongDateString();
				this.txtDriverCheckItemCase.Text = dr["DriverCheckItemCase"].ToString();
				this.txtRemark.Text = dr["Remark"].ToString();			
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 方法区:打印年审记录详细信息打印函数
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Both report paths below are relative to the working directory, so it is saved first
			// and the finally block restores it after the dialog closes or anything throws.
			string sCurrentDirectory=Directory.GetCurrentDirectory();

			try
			{
				string sReportFile="";
				// The file is looked for under the working directory first, then two folders up;
				// the missing-file warning is checked before the data check, so it wins when both
				// apply.
				if(File.Exists(@"CrystalReport\crtDriverInputCheckItemInput.rpt"))
				{
					sReportFile=@"CrystalReport\crtDriverInputCheckItemInput.rpt";
				}
				else if(File.Exists(@"..\..\CrystalReport\crtDriverInputCheckItemInput.rpt"))
				{
					sReportFile=@"..\..\CrystalReport\crtDriverInputCheckItemInput.rpt";
				}
				else
				{
					sReportFile="";
					MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				if(drivers==null)
				{
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				
				// The report title is assist's company header plus a fixed suffix, and the record
				// id comes from its text box rather than the row.
				frmCrystalReport frmPrint=new frmCrystalReport(drivers,sReportFile,assist.CompanyReportHeader+"司机年审详细资料",this.txtDriverCheckItemId.Text,driverName);
				frmPrint.ShowDialog();
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				Directory.SetCurrentDirectory(sCurrentDirectory);
			}
		}
		#endregion
	}
}
