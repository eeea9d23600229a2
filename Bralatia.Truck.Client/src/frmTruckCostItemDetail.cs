/*
 * Shows one truck cost entry read-only. The constructor stores the entry's row, a data set and an
 * Assist object. On load, BindData copies the row's fields into read-only text boxes, showing the
 * date in long form and the amount with two decimals. The print button finds the report file
 * relative to the working directory and opens frmCrystalReport with the data set, a title prefixed
 * by the company report header, and the entry number. It then restores the working directory.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.IO;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 车辆费用单详细资料窗口
	/// </summary>
	public class frmTruckCostItemDetail : Bralatia.Truck.Client.frmSuperChild4
	{
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtCostId;
		private System.Windows.Forms.Label lblCostId;
		private System.Windows.Forms.TextBox txtTruckCostItemSum;
		private System.Windows.Forms.Label lblTruckCostItemSum;
		private System.Windows.Forms.Label lblTruckCostItemDate;
		private System.Windows.Forms.TextBox txtCostName;
		private System.Windows.Forms.Label lblCostName;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.TextBox txtTruckCostItemId;
		private System.Windows.Forms.Label lblTruckCostItemId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.TextBox txtTruckCostItemDate;
		private System.Windows.Forms.Button btnPrint;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 构造函数，需设置数据行和数据集
		/// </summary>
		public frmTruckCostItemDetail(DataRow iDr,DataSet iDs,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			dr = iDr;	
			ds = iDs;
			// assist is used only when printing, to supply the report title prefix.
			assist = iAssist;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckCostItemDetail));
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtCostId = new System.Windows.Forms.TextBox();
			this.lblCostId = new System.Windows.Forms.Label();
			this.txtTruckCostItemSum = new System.Windows.Forms.TextBox();
			this.lblTruckCostItemSum = new System.Windows.Forms.Label();
			this.lblTruckCostItemDate = new System.Windows.Forms.Label();
			this.txtCostName = new System.Windows.Forms.TextBox();
			this.lblCostName = new System.Windows.Forms.Label();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.txtTruckCostItemId = new System.Windows.Forms.TextBox();
			this.lblTruckCostItemId = new System.Windows.Forms.Label();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.txtTruckCostItemDate = new System.Windows.Forms.TextBox();
			this.btnPrint = new System.Windows.Forms.Button();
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
			this.gbRemark.Location = new System.Drawing.Point(8, 152);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(560, 80);
			this.gbRemark.TabIndex = 83;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.FromArgb(225,243,255);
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
			this.gbInfo.Controls.Add(this.btnPrint);
			this.gbInfo.Controls.Add(this.txtTruckCostItemDate);
			this.gbInfo.Controls.Add(this.txtCostId);
			this.gbInfo.Controls.Add(this.lblCostId);
			this.gbInfo.Controls.Add(this.txtTruckCostItemSum);
			this.gbInfo.Controls.Add(this.lblTruckCostItemSum);
			this.gbInfo.Controls.Add(this.lblTruckCostItemDate);
			this.gbInfo.Controls.Add(this.txtCostName);
			this.gbInfo.Controls.Add(this.lblCostName);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 80);
			this.gbInfo.TabIndex = 82;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// txtCostId
			// 
			this.txtCostId.BackColor = System.Drawing.Color.FromArgb(225,243,255);
			this.txtCostId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostId.Location = new System.Drawing.Point(64, 16);
			this.txtCostId.MaxLength = 16;
			this.txtCostId.Name = "txtCostId";
			this.txtCostId.ReadOnly = true;
			this.txtCostId.Size = new System.Drawing.Size(120, 21);
			this.txtCostId.TabIndex = 115;
			this.txtCostId.Text = "";
			// 
			// lblCostId
			// 
			this.lblCostId.BackColor = System.Drawing.Color.FromArgb(225,243,255);
			this.lblCostId.Location = new System.Drawing.Point(8, 19);
			this.lblCostId.Name = "lblCostId";
			this.lblCostId.Size = new System.Drawing.Size(72, 16);
			this.lblCostId.TabIndex = 114;
			this.lblCostId.Text = "费用编号";
			// 
			// txtTruckCostItemSum
			// 
			this.txtTruckCostItemSum.BackColor = System.Drawing.Color.FromArgb(225,243,255);
			this.txtTruckCostItemSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCostItemSum.Location = new System.Drawing.Point(248, 48);
			this.txtTruckCostItemSum.MaxLength = 50;
			this.txtTruckCostItemSum.Name = "txtTruckCostItemSum";
			this.txtTruckCostItemSum.ReadOnly = true;
			this.txtTruckCostItemSum.Size = new System.Drawing.Size(120, 21);
			this.txtTruckCostItemSum.TabIndex = 98;
			this.txtTruckCostItemSum.Text = "";
			// 
			// lblTruckCostItemSum
			// 
			this.lblTruckCostItemSum.BackColor = System.Drawing.Color.FromArgb(225,243,255);
			this.lblTruckCostItemSum.Location = new System.Drawing.Point(192, 51);
			this.lblTruckCostItemSum.Name = "lblTruckCostItemSum";
			this.lblTruckCostItemSum.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCostItemSum.TabIndex = 63;
			this.lblTruckCostItemSum.Text = "费用金额";
			// 
			// lblTruckCostItemDate
			// 
			this.lblTruckCostItemDate.Location = new System.Drawing.Point(8, 51);
			this.lblTruckCostItemDate.Name = "lblTruckCostItemDate";
			this.lblTruckCostItemDate.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCostItemDate.TabIndex = 35;
			this.lblTruckCostItemDate.Text = "费用日期";
			// 
			// txtCostName
			// 
			this.txtCostName.BackColor = System.Drawing.Color.FromArgb(225,243,255);
			this.txtCostName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostName.Location = new System.Drawing.Point(248, 16);
			this.txtCostName.MaxLength = 16;
			this.txtCostName.Name = "txtCostName";
			this.txtCostName.ReadOnly = true;
			this.txtCostName.Size = new System.Drawing.Size(120, 21);
			this.txtCostName.TabIndex = 113;
			this.txtCostName.Text = "";
			// 
			// lblCostName
			// 
			this.lblCostName.Location = new System.Drawing.Point(192, 19);
			this.lblCostName.Name = "lblCostName";
			this.lblCostName.Size = new System.Drawing.Size(72, 16);
			this.lblCostName.TabIndex = 112;
			this.lblCostName.Text = "费用名称";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtTruckId);
			this.gbBasicInfo.Controls.Add(this.txtTruckCostItemId);
			this.gbBasicInfo.Controls.Add(this.lblTruckCostItemId);
			this.gbBasicInfo.Controls.Add(this.lblTruckId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 81;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.Color.FromArgb(225,243,255);
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId.Location = new System.Drawing.Point(248, 16);
			this.txtTruckId.MaxLength = 16;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.ReadOnly = true;
			this.txtTruckId.Size = new System.Drawing.Size(120, 21);
			this.txtTruckId.TabIndex = 110;
			this.txtTruckId.Text = "";
			// 
			// txtTruckCostItemId
			// 
			this.txtTruckCostItemId.BackColor = System.Drawing.Color.FromArgb(225,243,255);
			this.txtTruckCostItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCostItemId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckCostItemId.MaxLength = 20;
			this.txtTruckCostItemId.Name = "txtTruckCostItemId";
			this.txtTruckCostItemId.ReadOnly = true;
			this.txtTruckCostItemId.Size = new System.Drawing.Size(128, 21);
			this.txtTruckCostItemId.TabIndex = 3;
			this.txtTruckCostItemId.Text = "";
			// 
			// lblTruckCostItemId
			// 
			this.lblTruckCostItemId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckCostItemId.Name = "lblTruckCostItemId";
			this.lblTruckCostItemId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCostItemId.TabIndex = 2;
			this.lblTruckCostItemId.Text = "费用单号";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(192, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 109;
			this.lblTruckId.Text = "车牌号码";
			// 
			// txtTruckCostItemDate
			// 
			this.txtTruckCostItemDate.BackColor = System.Drawing.Color.FromArgb(225,243,255);
			this.txtTruckCostItemDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCostItemDate.Location = new System.Drawing.Point(64, 48);
			this.txtTruckCostItemDate.MaxLength = 50;
			this.txtTruckCostItemDate.Name = "txtTruckCostItemDate";
			this.txtTruckCostItemDate.ReadOnly = true;
			this.txtTruckCostItemDate.Size = new System.Drawing.Size(120, 21);
			this.txtTruckCostItemDate.TabIndex = 116;
			this.txtTruckCostItemDate.Text = "";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrint.Location = new System.Drawing.Point(472, 48);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 117;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印司机详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// frmTruckCostItemDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 239);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmTruckCostItemDetail";
			this.Text = "车辆费用单详细资料";
			this.Load += new System.EventHandler(this.frmTruckCostItemDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 数据绑定到控件
		/// </summary>
		private void BindData()
		{
			try
			{	
				txtTruckCostItemId.Text = dr["TruckCostItemId"].ToString();
				txtTruckId.Text = dr["TruckId"].ToString();
				txtCostId.Text = dr["CostId"].ToString();
				txtCostName.Text = dr["CostName"].ToString();
				// This throws if TruckCostItemDate is DBNull or not a date. The catch shows the
				// message, and the amount and remark boxes stay empty because they come after this
				// line.
				txtTruckCostItemDate.Text = Convert.ToDateTime(dr["TruckCostItemDate"]).ToLongDateString();
				// N2 adds digit grouping and two decimals; for example, 1234.5 shows as 1,234.50
				// under a culture with comma grouping and a period decimal.
				txtTruckCostItemSum.Text = string.Format("{0:N2}",dr["TruckCostItemSum"]);
				txtRemark.Text = dr["Remark"].ToString();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		private void frmTruckCostItemDetail_Load(object sender, System.EventArgs e)
		{
			BindData();
		}

		/// <summary>
		/// 定义路径并打印报表
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// The directory is saved so the finally block can restore it after the dialog, keeping
			// the relative report paths below valid on later clicks.
			string path = Directory.GetCurrentDirectory();
			try
			{
				string rptPath = "";
				// The report is looked for first under the working directory and then two levels
				// up. If neither file exists, the user is warned and no report opens.
				if(File.Exists(@"CrystalReport\crtTruckCostItemDetail.rpt"))//如果在Client失败则找..\..
					rptPath= @"CrystalReport\crtTruckCostItemDetail.rpt";
				else if(File.Exists(@"..\..\CrystalReport\crtTruckCostItemDetail.rpt"))
					rptPath = @"..\..\CrystalReport\crtTruckCostItemDetail.rpt";
				else
				{
					rptPath = "";
					MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);return;

				}
				// This check runs after the file lookup, so a missing report file is reported
				// before missing data is.
				if(ds == null)
				{
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);return;
				}
				frmCrystalReport fcr = new frmCrystalReport(ds,rptPath,assist.CompanyReportHeader + "车辆费用单详细资料",txtTruckCostItemId.Text);
				// The dialog is modal, so the finally block restores the directory only after the
				// report window closes.
				fcr.ShowDialog();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				Directory.SetCurrentDirectory(path);
			}
		}
	}
}
