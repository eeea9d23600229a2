/*
 * Shows one truck insurance record in read-only fields and can print it as a report. The
 * constructor stores the record row, the data set to print, the truck number and the shared
 * `assist` object; nothing is read from them until Load. Load copies the row's columns into the
 * text boxes. The print button locates the report file and opens the report dialog on the stored
 * data set, using the record number as an extra argument.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
		using Bralatia.Truck.Business;

	public class frmTruckQueryInsuranceItemDetail : Bralatia.Truck.Client.frmSuperChild4
	{
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtTruckInsuranceItemDate;
		private System.Windows.Forms.TextBox txtTruckInsuranceItemDateNext;
		private System.Windows.Forms.Label lblTruckInsuranceItemDateNext;
		private System.Windows.Forms.TextBox txtInsuranceCompanyName;
		private System.Windows.Forms.Label lblInsuranceCompanyName;
		private System.Windows.Forms.TextBox txtInsuranceName;
		private System.Windows.Forms.Label lblInsuranceName;
		private System.Windows.Forms.TextBox txtTruckInsuranceItemCase;
		private System.Windows.Forms.Label lblTruckInsuranceItemCase;
		private System.Windows.Forms.Label lblTruckInsuranceItemDate;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.TextBox txtTruckInsuranceItemId;
		private System.Windows.Forms.Label lblTruckInsuranceItemId;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.GroupBox gbBasicInfo;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Passed on unchanged to the report dialog; it is never read for display.
		/// </summary>
		private System.Data.DataSet trucks=null;
		private string truckId="";

		public frmTruckQueryInsuranceItemDetail(System.Data.DataRow iDr,System.Data.DataSet iDs,string iTruckId,Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			dr=iDr;
			trucks=iDs;
			truckId=iTruckId;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckQueryInsuranceItemDetail));
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtTruckInsuranceItemDate = new System.Windows.Forms.TextBox();
			this.txtTruckInsuranceItemDateNext = new System.Windows.Forms.TextBox();
			this.lblTruckInsuranceItemDateNext = new System.Windows.Forms.Label();
			this.txtInsuranceCompanyName = new System.Windows.Forms.TextBox();
			this.lblInsuranceCompanyName = new System.Windows.Forms.Label();
			this.txtInsuranceName = new System.Windows.Forms.TextBox();
			this.lblInsuranceName = new System.Windows.Forms.Label();
			this.txtTruckInsuranceItemCase = new System.Windows.Forms.TextBox();
			this.lblTruckInsuranceItemCase = new System.Windows.Forms.Label();
			this.lblTruckInsuranceItemDate = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.txtTruckInsuranceItemId = new System.Windows.Forms.TextBox();
			this.lblTruckInsuranceItemId = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.gbRemark.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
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
			// gbRemark
			// 
			this.gbRemark.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 248);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(560, 80);
			this.gbRemark.TabIndex = 81;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtTruckInsuranceItemDate
			// 
			this.txtTruckInsuranceItemDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckInsuranceItemDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckInsuranceItemDate.Location = new System.Drawing.Point(64, 16);
			this.txtTruckInsuranceItemDate.MaxLength = 50;
			this.txtTruckInsuranceItemDate.Name = "txtTruckInsuranceItemDate";
			this.txtTruckInsuranceItemDate.ReadOnly = true;
			this.txtTruckInsuranceItemDate.Size = new System.Drawing.Size(120, 21);
			this.txtTruckInsuranceItemDate.TabIndex = 178;
			this.txtTruckInsuranceItemDate.Text = "";
			// 
			// txtTruckInsuranceItemDateNext
			// 
			this.txtTruckInsuranceItemDateNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckInsuranceItemDateNext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckInsuranceItemDateNext.Location = new System.Drawing.Point(432, 16);
			this.txtTruckInsuranceItemDateNext.MaxLength = 50;
			this.txtTruckInsuranceItemDateNext.Name = "txtTruckInsuranceItemDateNext";
			this.txtTruckInsuranceItemDateNext.ReadOnly = true;
			this.txtTruckInsuranceItemDateNext.Size = new System.Drawing.Size(120, 21);
			this.txtTruckInsuranceItemDateNext.TabIndex = 177;
			this.txtTruckInsuranceItemDateNext.Text = "";
			// 
			// lblTruckInsuranceItemDateNext
			// 
			this.lblTruckInsuranceItemDateNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckInsuranceItemDateNext.Location = new System.Drawing.Point(376, 19);
			this.lblTruckInsuranceItemDateNext.Name = "lblTruckInsuranceItemDateNext";
			this.lblTruckInsuranceItemDateNext.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInsuranceItemDateNext.TabIndex = 175;
			this.lblTruckInsuranceItemDateNext.Text = "出保日期";
			// 
			// txtInsuranceName
			// 
			this.txtInsuranceName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtInsuranceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInsuranceName.Location = new System.Drawing.Point(432, 48);
			this.txtInsuranceName.MaxLength = 50;
			this.txtInsuranceName.Name = "txtInsuranceName";
			this.txtInsuranceName.ReadOnly = true;
			this.txtInsuranceName.Size = new System.Drawing.Size(120, 21);
			this.txtInsuranceName.TabIndex = 180;
			this.txtInsuranceName.Text = "";
			// 
			// lblInsuranceName
			// 
			this.lblInsuranceName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblInsuranceName.Location = new System.Drawing.Point(376, 51);
			this.lblInsuranceName.Name = "lblInsuranceName";
			this.lblInsuranceName.Size = new System.Drawing.Size(88, 19);
			this.lblInsuranceName.TabIndex = 179;
			this.lblInsuranceName.Text = "保险险种";
			// 
			// txtInsuranceCompanyName
			// 
			this.txtInsuranceCompanyName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtInsuranceCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInsuranceCompanyName.Location = new System.Drawing.Point(64, 48);
			this.txtInsuranceCompanyName.MaxLength = 50;
			this.txtInsuranceCompanyName.Name = "txtInsuranceCompanyName";
			this.txtInsuranceCompanyName.ReadOnly = true;
			this.txtInsuranceCompanyName.Size = new System.Drawing.Size(304, 21);
			this.txtInsuranceCompanyName.TabIndex = 173;
			this.txtInsuranceCompanyName.Text = "";
			// 
			// lblInsuranceCompanyName
			// 
			this.lblInsuranceCompanyName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblInsuranceCompanyName.Location = new System.Drawing.Point(8, 51);
			this.lblInsuranceCompanyName.Name = "lblInsuranceCompanyName";
			this.lblInsuranceCompanyName.Size = new System.Drawing.Size(88, 19);
			this.lblInsuranceCompanyName.TabIndex = 172;
			this.lblInsuranceCompanyName.Text = "保险公司";
			// 
			// txtTruckInsuranceItemCase
			// 
			this.txtTruckInsuranceItemCase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckInsuranceItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckInsuranceItemCase.Location = new System.Drawing.Point(64, 80);
			this.txtTruckInsuranceItemCase.MaxLength = 125;
			this.txtTruckInsuranceItemCase.Multiline = true;
			this.txtTruckInsuranceItemCase.Name = "txtTruckInsuranceItemCase";
			this.txtTruckInsuranceItemCase.ReadOnly = true;
			this.txtTruckInsuranceItemCase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTruckInsuranceItemCase.Size = new System.Drawing.Size(488, 88);
			this.txtTruckInsuranceItemCase.TabIndex = 108;
			this.txtTruckInsuranceItemCase.Text = "";
			// 
			// lblTruckInsuranceItemCase
			// 
			this.lblTruckInsuranceItemCase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckInsuranceItemCase.Location = new System.Drawing.Point(8, 83);
			this.lblTruckInsuranceItemCase.Name = "lblTruckInsuranceItemCase";
			this.lblTruckInsuranceItemCase.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInsuranceItemCase.TabIndex = 107;
			this.lblTruckInsuranceItemCase.Text = "保险情况";
			// 
			// lblTruckInsuranceItemDate
			// 
			this.lblTruckInsuranceItemDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckInsuranceItemDate.Location = new System.Drawing.Point(8, 19);
			this.lblTruckInsuranceItemDate.Name = "lblTruckInsuranceItemDate";
			this.lblTruckInsuranceItemDate.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInsuranceItemDate.TabIndex = 35;
			this.lblTruckInsuranceItemDate.Text = "入保日期";
			// 
			// gbInfo
			// 
			this.gbInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.gbInfo.Controls.Add(this.txtTruckInsuranceItemDate);
			this.gbInfo.Controls.Add(this.txtTruckInsuranceItemDateNext);
			this.gbInfo.Controls.Add(this.lblTruckInsuranceItemDateNext);
			this.gbInfo.Controls.Add(this.txtInsuranceName);
			this.gbInfo.Controls.Add(this.lblInsuranceName);
			this.gbInfo.Controls.Add(this.txtInsuranceCompanyName);
			this.gbInfo.Controls.Add(this.lblInsuranceCompanyName);
			this.gbInfo.Controls.Add(this.txtTruckInsuranceItemCase);
			this.gbInfo.Controls.Add(this.lblTruckInsuranceItemCase);
			this.gbInfo.Controls.Add(this.lblTruckInsuranceItemDate);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 176);
			this.gbInfo.TabIndex = 80;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId.Location = new System.Drawing.Point(248, 16);
			this.txtTruckId.MaxLength = 16;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.ReadOnly = true;
			this.txtTruckId.Size = new System.Drawing.Size(120, 21);
			this.txtTruckId.TabIndex = 163;
			this.txtTruckId.Text = "";
			// 
			// lblTruckId
			// 
			this.lblTruckId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckId.Location = new System.Drawing.Point(192, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 162;
			this.lblTruckId.Text = "车牌号码";
			// 
			// txtTruckInsuranceItemId
			// 
			this.txtTruckInsuranceItemId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckInsuranceItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckInsuranceItemId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckInsuranceItemId.MaxLength = 20;
			this.txtTruckInsuranceItemId.Name = "txtTruckInsuranceItemId";
			this.txtTruckInsuranceItemId.ReadOnly = true;
			this.txtTruckInsuranceItemId.Size = new System.Drawing.Size(128, 21);
			this.txtTruckInsuranceItemId.TabIndex = 3;
			this.txtTruckInsuranceItemId.Text = "";
			// 
			// lblTruckInsuranceItemId
			// 
			this.lblTruckInsuranceItemId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckInsuranceItemId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckInsuranceItemId.Name = "lblTruckInsuranceItemId";
			this.lblTruckInsuranceItemId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInsuranceItemId.TabIndex = 2;
			this.lblTruckInsuranceItemId.Text = "流水编号";
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrint.Location = new System.Drawing.Point(472, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 109;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印保险记录详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.gbBasicInfo.Controls.Add(this.txtTruckId);
			this.gbBasicInfo.Controls.Add(this.lblTruckId);
			this.gbBasicInfo.Controls.Add(this.txtTruckInsuranceItemId);
			this.gbBasicInfo.Controls.Add(this.lblTruckInsuranceItemId);
			this.gbBasicInfo.Controls.Add(this.btnPrint);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 79;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// frmTruckQueryInsuranceItemDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 335);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmTruckQueryInsuranceItemDetail";
			this.Text = "保险记录详细资料";
			this.Load += new System.EventHandler(this.frmTruckQueryInsuranceItemDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTruckQueryInsuranceItemDetail_Load(object sender, System.EventArgs e)
		{
			BindData();
			// Set after BindData, so the truck number still appears even when reading the row
			// failed part way.
			txtTruckId.Text=truckId;
		}

		private void BindData()
		{
			try
			{
				txtTruckInsuranceItemId.Text=dr["TruckInsuranceItemId"].ToString();
				// Convert.ToDateTime throws on a DBNull or non-date value. The catch below then
				// reports it, and every field after this one stays empty.
				txtTruckInsuranceItemDate.Text=Convert.ToDateTime(dr["TruckInsuranceItemDate"]).ToLongDateString();
				txtInsuranceCompanyName.Text=dr["InsuranceCompanyName"].ToString();
				txtInsuranceName.Text=dr["InsuranceName"].ToString();
				txtTruckInsuranceItemDateNext.Text=Convert.ToDateTime(dr["TruckInsuranceItemDateNext"]).ToLongDateString();
				txtTruckInsuranceItemCase.Text=dr["TruckInsuranceItemCase"].ToString();

				txtRemark.Text=dr["Remark"].ToString();
			}
			catch(Exception ea)
			{
				MessageBox.Show(ea.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Saved so the finally block can restore the working directory, whatever the report
			// dialog does to it.
			string CurrentDir=Directory.GetCurrentDirectory();

			try
			{
				string reportPath="";
				// Both candidate paths are relative to the current directory. The first is checked
				// beside it, the second two folders up, and the first one found wins.
				if(File.Exists("CrystalReport\\crtTruckInputInsuranceItemInput.rpt"))
					reportPath="CrystalReport\\crtTruckInputInsuranceItemInput.rpt";
				else if(File.Exists("..\\..\\CrystalReport\\crtTruckInputInsuranceItemInput.rpt"))
					reportPath="..\\..\\CrystalReport\\crtTruckInputInsuranceItemInput.rpt";
				else
				{
					reportPath="";
					MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				// This check runs after the file lookup, so a missing report file is reported
				// before missing data.
				if(trucks==null)
				{
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				// The title is the company header from `assist` followed by a fixed caption. The
				// record number shown in the form is passed as the last argument.
				frmCrystalReport fcr = new frmCrystalReport(trucks,reportPath,assist.CompanyReportHeader+"车辆保险详细资料",txtTruckInsuranceItemId.Text);
				fcr.ShowDialog();
			}
			catch(Exception ea)
			{
				MessageBox.Show(ea.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				Directory.SetCurrentDirectory(CurrentDir);
			}		
		}

	}
}
